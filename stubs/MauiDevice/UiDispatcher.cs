// Stand-in for the device's UI thread: one thread that runs dispatched work in order, with a
// SynchronizationContext so that awaits on it come back to it.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace MauiDevice;

public sealed class UiDispatcher : IDispatcher, IDispatcherProvider
{
    private readonly BlockingCollection<Action> _queue = new();
    private readonly Thread _thread;

    public UiDispatcher()
    {
        _thread = new Thread(Run) { IsBackground = true, Name = "UI thread" };
        _thread.Start();
    }

    public bool IsDispatchRequired => Thread.CurrentThread != _thread;

    public bool Dispatch(Action action)
    {
        _queue.Add(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action), TaskScheduler.Default);
        return true;
    }

    /// <summary>
    /// MAUI's platform dispatchers return a timer; this stub throws.
    /// </summary>
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException("The UI thread stand-in has no timers.");

    /// <summary>
    /// Gives this dispatcher on every thread; MAUI gives null where a thread has none.
    /// </summary>
    public IDispatcher GetForCurrentThread() => this;

    private void Run()
    {
        SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext(this));
        foreach (var action in _queue.GetConsumingEnumerable())
        {
            action();
        }
    }

    private sealed class UiSynchronizationContext(UiDispatcher dispatcher) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object? state) => dispatcher.Dispatch(() => d(state));
    }
}

/*
 * Checks that GlobalExceptionHooks registers only once per process. The callback given by the
 * module initializer receives an unobserved task exception and its source, the exception is logged
 * at Error level, and a later registration's callback is never called.
 */
using System.Runtime.CompilerServices;
using Core.Maui.Runtime;
using Serilog.Events;

namespace Core.Maui.Tests;

[Collection("Device")]
public class GlobalExceptionHooksTests
{
    private static readonly List<(Exception Exception, string Source)> Passed = [];

    // The hooks register once per process, so this callback goes in before any app composes its own.
    [ModuleInitializer]
    internal static void RegisterFirst() => GlobalExceptionHooks.EnsureRegistered((exception, source) =>
    {
        lock (Passed)
        {
            Passed.Add((exception, source));
        }
    });

    [Fact]
    public async Task An_unobserved_task_exception_is_logged_and_passed_on_by_the_one_registration()
    {
        var log = LogCapture.Install();
        var secondCallbackCalls = 0;
        GlobalExceptionHooks.EnsureRegistered((_, _) => secondCallbackCalls++);
        var lost = new InvalidOperationException("lost in a task");

        FaultAndForget(lost);
        (Exception Exception, string Source) passed = default;
        // The unobserved-exception event fires only once the faulted task is finalized, so each
        // round forces a collection and waits 20 ms, up to 100 rounds.
        for (var attempt = 0; attempt < 100 && passed == default; attempt++)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            await Task.Delay(20);
            lock (Passed)
            {
                // The event hands over a wrapping exception, so the thrown one is its
                // InnerException.
                passed = Passed.FirstOrDefault(p => p.Exception.InnerException == lost);
            }
        }

        Assert.Equal("TaskScheduler.UnobservedTaskException", passed.Source);
        var logged = Assert.Single(log.Events, e => e.Exception?.InnerException == lost);
        Assert.Equal(LogEventLevel.Error, logged.Level);
        Assert.Equal(0, secondCallbackCalls);
    }

    /// <summary>
    /// Not inlined, so no local of the test method keeps the task reachable.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void FaultAndForget(Exception exception) => Task.Run(() => throw exception);
}

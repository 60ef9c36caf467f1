/*
 * Posts an async action to the main thread, optionally after a delay, and returns to the caller
 * without waiting for it.
 */
using Microsoft.Maui.ApplicationModel;

namespace Core.Maui.Notifications;

public sealed class MauiDeferredUiActionDispatcher : IDeferredUiActionDispatcher
{
    public void DispatchAfter(TimeSpan delay, Func<Task> actionAsync)
    {
        ArgumentNullException.ThrowIfNull(actionAsync);

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            // Zero or negative delays skip the wait, since Task.Delay rejects most negative
            // values.
            if (delay > TimeSpan.Zero)
            {
                await Task.Delay(delay);
            }

            await actionAsync();
        });
    }
}

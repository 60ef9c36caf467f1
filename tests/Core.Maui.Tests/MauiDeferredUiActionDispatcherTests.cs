/*
 * Checks that MauiDeferredUiActionDispatcher.DispatchAfter waits at least the given delay and then
 * runs the callback on a UI dispatcher thread.
 */
using System.Diagnostics;
using Core.Maui.Notifications;

namespace Core.Maui.Tests;

[Collection("Device")]
public class MauiDeferredUiActionDispatcherTests(DeviceFixture device)
{
    [Fact]
    public async Task The_action_runs_on_the_ui_thread_after_the_delay()
    {
        device.CreateDriverApp();
        var ranOnUiThread = new TaskCompletionSource<bool>();
        var clock = Stopwatch.StartNew();

        new MauiDeferredUiActionDispatcher().DispatchAfter(TimeSpan.FromMilliseconds(200), () =>
        {
            // IsDispatchRequired is false only when the code is already running on that
            // dispatcher's thread.
            ranOnUiThread.SetResult(!Dispatcher.GetForCurrentThread()!.IsDispatchRequired);
            return Task.CompletedTask;
        });

        // The five-second bound stops the test from hanging if the action never runs.
        Assert.True(await ranOnUiThread.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.True(clock.Elapsed >= TimeSpan.FromMilliseconds(200));
    }
}

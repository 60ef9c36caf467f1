/*
 * Starts the driver app and builds a push notification handler with a custom alert title and
 * default route. It then feeds the handler foreground and background messages and watches the
 * simulated alerts and the app's location.
 */
using MauiDevice;
using Driver = DriverApp.Program;

namespace Core.Maui.Tests;

[Collection("Device")]
public class PushNotificationHandlerTests(DeviceFixture device)
{
    [Fact]
    public async Task Background_notifications_alert_or_navigate_as_configured_and_foreground_ones_do_nothing()
    {
        var app = device.CreateDriverApp();
        // Starting the app places the location at "//LoginPage", which is the baseline the later
        // checks compare against.
        await Driver.OnUiThread(async () => Driver.Start(app));
        var handler = new ServiceCollection()
            .AddPushNotificationHandler(o => { o.AlertTitle = "Dispatch"; o.DefaultRoute = "//LoginPage/forgot-password"; })
            .BuildServiceProvider()
            .GetRequiredService<IPushNotificationHandlerService>();

        // The foreground message must have no visible effect. The background message without a URL
        // must raise one alert with the configured title and leave the location unchanged.
        handler.Handle("New stop added", "https://example.com/stops/7", fromForeground: true);
        handler.Handle("Shift starts soon", null, fromForeground: false);
        var alert = await Eventually(() => SimulatedScreen.Alerts.SingleOrDefault());
        Assert.Equal(("Dispatch", "Shift starts soon", "OK"), (alert.Title, alert.Message, alert.Cancel));
        Assert.Equal("//LoginPage", Driver.Location);

        handler.Handle("New stop added", "https://example.com/stops/7", fromForeground: false);
        // A background message with a URL must end at the configured DefaultRoute. The probe
        // returns null while the location is still the login page, so the loop keeps polling.
        Assert.Equal("//LoginPage/forgot-password", await Eventually(() => Driver.Location == "//LoginPage" ? null : Driver.Location));
        Assert.Single(SimulatedScreen.Alerts);
    }

    /// <summary>
    /// Polls up to 100 times, 20 ms apart (about two seconds), and returns the first non-null
    /// result. If none arrives, it throws TimeoutException.
    /// </summary>
    private static async Task<T> Eventually<T>(Func<T?> probe)
    {
        for (var attempt = 0; attempt < 100; attempt++)
        {
            if (probe() is { } value)
            {
                return value;
            }

            await Task.Delay(20);
        }

        throw new TimeoutException("The notification had no effect.");
    }
}

/*
 * Runs GoogleSignInService against the fixture's API through a mobileauth/google URL that carries
 * an email and a callback. It checks both outcomes: an account read back from the callback, or
 * null with exactly one logged error.
 */
using Core.Logging;
using MauiDevice;
using Serilog.Events;

namespace Core.Maui.Tests;

[Collection("Device")]
public class GoogleSignInServiceTests(DeviceFixture device)
{
    private const string Callback = "driverapp://auth-callback";

    private Task<ExternalAccount?> SignIn(string email)
    {
        SimulatedDevice.Install();
        // Both query values go through Uri.EscapeDataString, so the "@" in the email and the "://"
        // in the callback stay inside their own parameters. The same Callback constant is also
        // passed to SignInAsync as its second argument.
        var url = $"{device.ApiUrl}mobileauth/google?email={Uri.EscapeDataString(email)}&callback={Uri.EscapeDataString(Callback)}";
        return new GoogleSignInService(new SerilogCoreLoggerFactory()).SignInAsync(url, Callback);
    }

    [Fact]
    public async Task A_known_user_comes_back_as_the_account_in_the_callback()
    {
        var account = await SignIn("driver@example.com");

        Assert.NotNull(account);
        Assert.Equal(("driver@example.com", "driver@example.com", "Dana Driver"), (account.Email, account.UserId, account.Name));
        // The token must be exactly 32 uppercase hexadecimal characters.
        Assert.Matches("^[0-9A-F]{32}$", account.Token);
    }

    [Fact]
    public async Task A_failed_sign_in_gives_null_and_logs_the_error()
    {
        // The capture replaces Log.Logger before the sign-in starts, so the service's error event
        // lands in this list.
        var log = LogCapture.Install();

        Assert.Null(await SignIn("stranger@example.com"));

        // Assert.Single also requires that nothing else was logged during the failed attempt.
        var error = Assert.Single(log.Events);
        Assert.Equal(LogEventLevel.Error, error.Level);
        Assert.Equal("Google sign in failed", error.MessageTemplate.Text);
        Assert.IsType<HttpRequestException>(error.Exception);
    }
}

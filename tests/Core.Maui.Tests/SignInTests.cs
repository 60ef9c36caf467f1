/*
 * Drives the driver app's login flow on its UI thread. It checks where the app navigates, what
 * error text it shows, and what state IAuthStateService ends in. The inputs vary by credentials,
 * by the API key supplied through the CORE_API_KEY environment variable, and by a login config
 * built directly in the test.
 */
using Core.Api.Clients;
using Core.Maui.Pages;
using Core.Maui.Services;
using Core.Maui.ViewModels;
using Driver = DriverApp.Program;

namespace Core.Maui.Tests;

[Collection("Device")]
public class SignInTests(DeviceFixture device)
{
    [Fact]
    public async Task Driver_signs_in_and_reaches_the_dashboard()
    {
        var app = device.CreateDriverApp();
        var loggedIn = 0;
        // Counts LoggedIn raises so the test can later require exactly one for a single successful
        // sign-in.
        app.Services.GetRequiredService<IAuthStateService>().LoggedIn += () => loggedIn++;

        await Driver.OnUiThread(async () =>
        {
            Driver.Start(app);
            await Driver.SignIn("driver@example.com", "driver-pass");

            Assert.Equal("//DashboardPage", Driver.Location);
        });
        Assert.Equal(1, loggedIn);
    }

    /// <summary>
    /// The three cases are a wrong password, a dispatcher account signing into the driver app, and
    /// a refused API key that yields the generic message.
    /// </summary>
    [Theory]
    [InlineData("driver@example.com", "wrong-pass", "driver-app-key", "Invalid email or password")]
    [InlineData("dispatcher@example.com", "dispatch-pass", "driver-app-key", "This app is for driver users only. Your account type is dispatcher.")]
    [InlineData("driver@example.com", "driver-pass", "refused-key", "An error occurred during login. Please try again.")]
    public async Task A_failed_sign_in_stays_on_the_login_page_with_its_message(string email, string password, string apiKey, string message)
    {
        // The key is set before CreateDriverApp so that the app being built sees it. The finally
        // block clears it so other tests run without it.
        Environment.SetEnvironmentVariable("CORE_API_KEY", apiKey);
        try
        {
            var app = device.CreateDriverApp();
            await Driver.OnUiThread(async () =>
            {
                Driver.Start(app);
                await Driver.SignIn(email, password);

                Assert.Equal("//LoginPage", Driver.Location);
                Assert.Equal(message, Driver.ErrorLabel);
            });
            // Besides the page and message checks, the shared auth state must not report a login.
            Assert.False(app.Services.GetRequiredService<IAuthStateService>().IsLoggedIn);
        }
        finally
        {
            Environment.SetEnvironmentVariable("CORE_API_KEY", null);
        }
    }

    [Fact]
    public async Task A_config_with_no_required_type_lets_any_type_in()
    {
        var app = device.CreateDriverApp();
        // The view model is built directly with an ApiKeyLoginAppConfig, bypassing the app's own
        // config. With that config, the dispatcher account from the rejected theory case is
        // allowed through to the dashboard.
        var viewModel = new LoginPageViewModel(
            app.Services.GetRequiredService<AuthApiClient>(),
            new ApiKeyLoginAppConfig("Dispatch", device.ApiUrl, "driver-app-key"),
            new AuthStateService()) { Email = "dispatcher@example.com", Password = "dispatch-pass" };

        await Driver.OnUiThread(async () =>
        {
            Driver.Start(app);
            await viewModel.LoginCommand.ExecuteAsync(null);

            Assert.Null(viewModel.ErrorMessage);
            Assert.Equal("//DashboardPage", Driver.Location);
        });
    }

    [Fact]
    public async Task Forgot_password_goes_to_its_page_and_back_to_login()
    {
        var app = device.CreateDriverApp();
        await Driver.OnUiThread(async () =>
        {
            Driver.Start(app);
            // Press acts on a control by its visible text.
            await Driver.Press("Forgot Password?");
            Assert.Equal("//LoginPage/forgot-password", Driver.Location);
            Assert.IsType<ForgotPasswordPage>(Driver.Page);

            await Driver.Press("Back to Login");
            Assert.Equal("//LoginPage", Driver.Location);
        });
    }
}

/*
 * Composes the Driver app. It registers the global exception hooks and loads the API base url and
 * key from bundled settings or environment variables. It then registers the same config object
 * under both of its interfaces, an auth API client on that base url, one shared auth state, and
 * transient login pages and view models.
 */
using Core.Api.Clients;
using Core.Maui;
using Core.Maui.Pages;
using Core.Maui.Runtime;
using Core.Maui.Services;
using Core.Maui.ViewModels;

namespace DriverApp;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        GlobalExceptionHooks.EnsureRegistered();

        var settings = MauiAppSettingsLoader.Load("MauiApp", ["appsettings.json"], ["CORE_API_BASE_URL"], ["CORE_API_KEY"]);
        var config = new DriverAppConfig("Driver", settings.BaseUrl, settings.ApiKey);
        var authState = new AuthStateService();
        // The same instance is set as the static Instance and registered below, so both ways of
        // reaching it see one auth state.
        AuthStateService.Instance = authState;

        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>();
        builder.Services.AddSingleton<IDriverAppConfig>(config);
        builder.Services.AddSingleton<IApiKeyLoginAppConfig>(config);
        builder.Services.AddSingleton(new AuthApiClient(new HttpClient { BaseAddress = new Uri(config.ApiBaseUrl) }));
        builder.Services.AddSingleton<IAuthStateService>(authState);
        builder.Services.AddTransient<LoginPageViewModel>();
        builder.Services.AddTransient<ForgotPasswordPageViewModel>();
        builder.Services.AddTransient<LoginPage>();
        builder.Services.AddTransient<ForgotPasswordPage>();
        return builder.Build();
    }
}

/*
 * Registers push-notification handling with dependency injection. One options instance is created,
 * adjusted by the optional callback, and registered together with the Shell-based handler service.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Core.Maui;

public sealed class PushNotificationHandlerOptions
{
    public string AlertTitle
    {
        get;
        set;
    } = "Notification";

    public string DefaultRoute
    {
        get;
        set;
    } = "//DashboardPage";
}

public static class PushNotificationHandlerServiceCollectionExtensions
{
    public static IServiceCollection AddPushNotificationHandler(
        this IServiceCollection services,
        Action<PushNotificationHandlerOptions>? configure = null
    )
    {
        var options = new PushNotificationHandlerOptions();
        configure?.Invoke(options);

        // The options are registered as a ready-made instance, so every consumer shares these
        // exact values.
        services.AddSingleton(options);
        services.AddSingleton<IPushNotificationHandlerService, ShellPushNotificationHandlerService>();

        return services;
    }
}

/*
 * Sets up the Driver app's Shell. The login page is resolved from the app's services, the
 * dashboard page is built directly, and the forgot-password route also builds its page from those
 * services.
 */
using Core.Maui.Pages;

namespace DriverApp;

public class AppShell : Shell
{
    public AppShell(IServiceProvider services)
    {
        Items.Add(new ShellContent { Route = "LoginPage", ContentTemplate = new DataTemplate(services.GetRequiredService<LoginPage>) });
        Items.Add(new ShellContent { Route = "DashboardPage", ContentTemplate = new DataTemplate(() => new DashboardPage()) });
        Routing.RegisterRoute("forgot-password", new ServiceRouteFactory<ForgotPasswordPage>(services));
    }

    // Builds a route's page from the app's services, since the page takes constructor arguments.
    private sealed class ServiceRouteFactory<TPage>(IServiceProvider services) : RouteFactory
        where TPage : Element
    {
        public override Element GetOrCreate() => services.GetRequiredService<TPage>();

        /// <summary>
        /// Ignores the provider MAUI passes in and uses the one captured at construction.
        /// </summary>
        public override Element GetOrCreate(IServiceProvider serviceProvider) => GetOrCreate();
    }
}

public class DashboardPage : ContentPage
{
    public DashboardPage()
    {
        Title = "Dashboard";
        Content = new Label { Text = "Your routes" };
    }
}

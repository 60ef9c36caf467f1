/*
 * Keeps the service provider the app is built with and hands it to the Shell of each window the
 * app creates.
 */
namespace DriverApp;

public partial class App : Application
{
    private readonly IServiceProvider _services;

    public App(IServiceProvider services)
    {
        InitializeComponent();
        _services = services;
    }

    protected override Window CreateWindow(IActivationState? activationState) => new(new AppShell(_services));
}

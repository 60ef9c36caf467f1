// Stand-in for the device's screen: a window shown on it gets handlers with no platform view, so MAUI
// treats the window and its page as on screen, and the alerts its pages display are recorded there.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace MauiDevice;

public static class SimulatedScreen
{
    // The key under which MAUI's alert manager looks for a dialog presenter in the window's services.
    private const string DisplayAlertServiceKey = "Microsoft.Maui.Controls.DisplayAlert";

    private static readonly List<AlertArguments> ShownAlerts = [];

    /// <summary>The alerts on screen, oldest first. Nobody answers them.</summary>
    public static IReadOnlyList<AlertArguments> Alerts
    {
        get
        {
            lock (ShownAlerts)
            {
                return [.. ShownAlerts];
            }
        }
    }

    /// <summary>Shows the window and its page on a cleared screen.</summary>
    public static void Show(Window window)
    {
        lock (ShownAlerts)
        {
            ShownAlerts.Clear();
        }

        var services = new ServiceCollection()
            .AddKeyedSingleton<Func<Page, AlertArguments, Task<bool>>>(DisplayAlertServiceKey, (_, _) => ShowAlert)
            .BuildServiceProvider();
        var context = new MauiContext(services);

        var windowHandler = new ScreenWindowHandler();
        windowHandler.SetMauiContext(context);
        window.Handler = windowHandler;

        var pageHandler = new ScreenViewHandler();
        pageHandler.SetMauiContext(context);
        window.Page!.Handler = pageHandler;
    }

    private static Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        lock (ShownAlerts)
        {
            ShownAlerts.Add(alert);
        }

        return new TaskCompletionSource<bool>().Task;
    }

    private sealed class ScreenWindowHandler() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow>()), IWindowHandler
    {
        protected override object CreatePlatformElement() => new();
    }

    private sealed class ScreenViewHandler() : ViewHandler<IView, object>(new PropertyMapper<IView>())
    {
        protected override object CreatePlatformView() => new();
    }
}

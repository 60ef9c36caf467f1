// Stand-in for the device under MAUI: installs the dispatcher and the Essentials services that plain
// net10.0 lacks, through Essentials' non-public SetCurrent/SetDefault.
using System.Reflection;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace MauiDevice;

public static class SimulatedDevice
{
    private static readonly UiDispatcher Dispatcher = new();

    /// <summary>
    /// Installs the device. App package files are served from <paramref name="appPackageFolder"/>,
    /// by default the program's own folder.
    /// </summary>
    public static void Install(string? appPackageFolder = null)
    {
        DispatcherProvider.SetCurrent(Dispatcher);
        SetEssential(typeof(FileSystem), "SetCurrent", new AppPackageFileSystem(appPackageFolder ?? AppContext.BaseDirectory));
    }

    private static void SetEssential(Type essential, string setter, object implementation) =>
        essential.GetMethod(setter, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [implementation]);
}

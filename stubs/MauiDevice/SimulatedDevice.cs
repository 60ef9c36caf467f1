// Stand-in for the device under MAUI: installs the dispatcher and the Essentials services that plain
// net10.0 lacks, through Essentials' non-public SetCurrent/SetDefault.
using System.Reflection;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace MauiDevice;

public static class SimulatedDevice
{
    private static readonly UiDispatcher Dispatcher = new();

    /// <summary>
    /// Installs a new device: empty preferences and secure storage, app package files served from
    /// <paramref name="appPackageFolder"/> (by default the program's own folder), the given platform
    /// (by default Android) and, without <paramref name="keychainEntitlement"/>, a keychain that
    /// refuses every call as an unentitled Mac Catalyst app's does.
    /// </summary>
    public static void Install(string? appPackageFolder = null, DevicePlatform? platform = null, bool keychainEntitlement = true)
    {
        DispatcherProvider.SetCurrent(Dispatcher);
        SetEssential(typeof(FileSystem), "SetCurrent", new AppPackageFileSystem(appPackageFolder ?? AppContext.BaseDirectory));
        SetEssential(typeof(DeviceInfo), "SetCurrent", new SimulatedDeviceInfo(platform ?? DevicePlatform.Android));
        SetEssential(typeof(Preferences), "SetDefault", new InMemoryPreferences());
        SetEssential(typeof(SecureStorage), "SetDefault", new InMemorySecureStorage(keychainEntitlement));
        SetEssential(typeof(WebAuthenticator), "SetDefault", new BrowserWebAuthenticator());
    }

    private static void SetEssential(Type essential, string setter, object implementation) =>
        essential.GetMethod(setter, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [implementation]);
}

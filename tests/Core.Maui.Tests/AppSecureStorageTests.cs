/*
 * Tests AppSecureStorage on the simulated device, and each test installs a fresh device with a
 * chosen platform and keychain entitlement. Off Mac Catalyst, values go to secure storage alone
 * and its errors reach the caller. On Mac Catalyst without the entitlement, a preferences copy
 * under a secure: prefix and a registry of keys stand in. With the entitlement, the keychain alone
 * holds the value.
 */
using Core.Maui.Runtime;
using MauiDevice;

namespace Core.Maui.Tests;

[Collection("Device")]
public class AppSecureStorageTests
{
    /// <summary>
    /// Preferences key of the registry of stored keys that the fallback path keeps; after token is
    /// removed, it holds just user.
    /// </summary>
    private const string KeyRegistry = "__CoreMauiSecureStorageKeys";

    [Fact]
    public async Task Off_mac_catalyst_values_go_straight_to_secure_storage()
    {
        SimulatedDevice.Install(platform: DevicePlatform.Android);

        await AppSecureStorage.SetAsync("token", "abc");
        await AppSecureStorage.SetAsync("user", "dana");
        Assert.Equal("abc", await SecureStorage.Default.GetAsync("token"));
        Assert.Equal("abc", await AppSecureStorage.GetAsync("token"));
        Assert.False(Preferences.Default.ContainsKey("secure:token"));

        AppSecureStorage.Remove("token");
        Assert.Null(await SecureStorage.Default.GetAsync("token"));
        AppSecureStorage.RemoveAll();
        Assert.Null(await SecureStorage.Default.GetAsync("user"));
    }

    [Fact]
    public async Task Off_mac_catalyst_a_secure_storage_error_reaches_the_caller()
    {
        SimulatedDevice.Install(platform: DevicePlatform.Android, keychainEntitlement: false);

        await Assert.ThrowsAsync<InvalidOperationException>(() => AppSecureStorage.SetAsync("token", "abc"));
        await Assert.ThrowsAsync<InvalidOperationException>(() => AppSecureStorage.GetAsync("token"));
        // A failed write leaves no preferences copy behind.
        Assert.False(Preferences.Default.ContainsKey("secure:token"));
    }

    [Fact]
    public async Task On_mac_catalyst_without_entitlement_the_preferences_copy_and_its_registry_stand_in()
    {
        SimulatedDevice.Install(platform: DevicePlatform.MacCatalyst, keychainEntitlement: false);

        await AppSecureStorage.SetAsync("token", "abc");
        await AppSecureStorage.SetAsync("user", "dana");
        Assert.Equal("abc", await AppSecureStorage.GetAsync("token"));
        Assert.Equal("abc", Preferences.Default.Get("secure:token", ""));
        // A key that was never set gives null rather than an error, even though the keychain
        // refuses every call.
        Assert.Null(await AppSecureStorage.GetAsync("never-set"));

        AppSecureStorage.Remove("token");
        Assert.Null(await AppSecureStorage.GetAsync("token"));
        Assert.Equal("user", Preferences.Default.Get(KeyRegistry, ""));

        AppSecureStorage.RemoveAll();
        Assert.Null(await AppSecureStorage.GetAsync("user"));
        Assert.False(Preferences.Default.ContainsKey(KeyRegistry));
    }

    [Fact]
    public async Task On_mac_catalyst_with_entitlement_secure_storage_alone_holds_the_value()
    {
        SimulatedDevice.Install(platform: DevicePlatform.MacCatalyst);

        await AppSecureStorage.SetAsync("token", "abc");
        Assert.Equal("abc", await SecureStorage.Default.GetAsync("token"));
        Assert.False(Preferences.Default.ContainsKey("secure:token"));
        Assert.False(Preferences.Default.ContainsKey(KeyRegistry));

        await SecureStorage.Default.SetAsync("token", "rotated");
        // Reads go to the keychain itself rather than a saved copy, so a value changed directly in
        // secure storage is seen.
        Assert.Equal("rotated", await AppSecureStorage.GetAsync("token"));
    }
}

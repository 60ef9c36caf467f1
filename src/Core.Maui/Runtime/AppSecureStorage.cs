using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;

namespace Core.Maui.Runtime;

/// <summary>
/// Secure storage helpers that keep Mac Catalyst usable when the app is not signed with
/// Keychain entitlements, by falling back to preferences there.
/// </summary>
public static class AppSecureStorage
{
    /// <summary>
    /// Preferences entry listing every key written through the fallback, joined by '|'. A key
    /// containing '|' is split into separate entries when read back.
    /// </summary>
    private const string KeyRegistryKey = "__CoreMauiSecureStorageKeys";
    private const char KeySeparator = '|';

    /// <summary>Gets a secure value, using the local Mac Catalyst development fallback if needed.</summary>
    public static async Task<string> GetAsync(string key)
    {
        // On Mac Catalyst, secure storage is tried first. An empty or whitespace value, or any
        // exception, falls through to the preferences copy.
        if (IsMacCatalyst())
        {
            string value;

            try
            {
                value = await SecureStorage.Default.GetAsync(key);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }
            catch
            {
                // MissingEntitlement can reach the Objective-C exception handler before managed catch runs.
            }

            string storageKey = StorageKey(key);
            // Returns null when the key was never written through the fallback.
            return Preferences.Default.ContainsKey(storageKey)
                ? Preferences.Default.Get<string>(storageKey, string.Empty)
                : null;
        }

        // Off Mac Catalyst, a secure storage exception reaches the caller.
        try
        {
            return await SecureStorage.Default.GetAsync(key);
        }
        catch (Exception ex) when (IsMissingEntitlement(ex))
        {
            string storageKey = StorageKey(key);
            return Preferences.Default.ContainsKey(storageKey)
                ? Preferences.Default.Get<string>(storageKey, string.Empty)
                : null;
        }
    }

    /// <summary>Stores a secure value, using the local Mac Catalyst development fallback if needed.</summary>
    public static async Task SetAsync(string key, string value)
    {
        if (IsMacCatalyst())
        {
            try
            {
                await SecureStorage.Default.SetAsync(key, value);
                // Secure storage took the value: an earlier preferences copy would be a stale plaintext secret.
                Preferences.Default.Remove(StorageKey(key));
                RemoveFallbackKey(key);
                return;
            }
            catch
            {
                // MissingEntitlement can reach the Objective-C exception handler before managed catch runs.
            }

            // Only when secure storage failed is the value written to preferences, so GetAsync can fall back to it.
            Preferences.Default.Set(StorageKey(key), value);
            // Registers the key so RemoveAll can find this copy later.
            AddFallbackKey(key);
            return;
        }

        try
        {
            await SecureStorage.Default.SetAsync(key, value);
        }
        catch (Exception ex) when (IsMissingEntitlement(ex))
        {
            Preferences.Default.Set(StorageKey(key), value);
            AddFallbackKey(key);
        }
    }

    /// <summary>Removes one secure value, using the local Mac Catalyst development fallback if needed.</summary>
    public static void Remove(string key)
    {
        if (IsMacCatalyst())
        {
            try
            {
                SecureStorage.Default.Remove(key);
            }
            catch
            {
                // MissingEntitlement can reach the Objective-C exception handler before managed catch runs.
            }

            // The preferences copy and its registry entry go whether or not secure storage
            // succeeded.
            Preferences.Default.Remove(StorageKey(key));
            RemoveFallbackKey(key);
            return;
        }

        try
        {
            SecureStorage.Default.Remove(key);
        }
        catch (Exception ex) when (IsMissingEntitlement(ex))
        {
            Preferences.Default.Remove(StorageKey(key));
            RemoveFallbackKey(key);
        }
    }

    /// <summary>Removes all secure values, using the local Mac Catalyst development fallback if needed.</summary>
    public static void RemoveAll()
    {
        if (IsMacCatalyst())
        {
            try
            {
                SecureStorage.Default.RemoveAll();
            }
            catch
            {
                // MissingEntitlement can reach the Objective-C exception handler before managed catch runs.
            }

            // Preferences cannot be listed by prefix, so the registry is the only way to find the
            // fallback copies.
            foreach (string fallbackKey in GetFallbackKeys())
            {
                Preferences.Default.Remove(StorageKey(fallbackKey));
            }

            // The registry is removed after the loop, which needs to read it first.
            Preferences.Default.Remove(KeyRegistryKey);
            return;
        }

        try
        {
            SecureStorage.Default.RemoveAll();
        }
        catch (Exception ex) when (IsMissingEntitlement(ex))
        {
            foreach (string fallbackKey in GetFallbackKeys())
            {
                Preferences.Default.Remove(StorageKey(fallbackKey));
            }

            Preferences.Default.Remove(KeyRegistryKey);
        }
    }

    /// <summary>
    /// The prefix keeps fallback copies apart from the app's own preferences. For example, "token"
    /// is stored as "secure:token".
    /// </summary>
    private static string StorageKey(string key)
    {
        return $"secure:{key}";
    }

    private static bool IsMissingEntitlement(Exception ex)
    {
        if (!IsMacCatalyst())
        {
            return false;
        }

        // ToString includes inner exceptions and the stack trace, so the marker is matched
        // anywhere in that text, ignoring case.
        return ex.ToString().Contains("MissingEntitlement", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsMacCatalyst()
    {
        return DeviceInfo.Platform == DevicePlatform.MacCatalyst;
    }

    private static HashSet<string> GetFallbackKeys()
    {
        // A missing, empty or whitespace registry means no keys. Entries are trimmed, blanks
        // dropped and duplicates merged case-sensitively. For example, " a||b | a" gives {a, b}.
        var registry = Preferences.Default.Get<string>(KeyRegistryKey, string.Empty);
        if (string.IsNullOrWhiteSpace(registry))
        {
            return new HashSet<string>();
        }

        return registry
            .Split(KeySeparator, StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
            .ToHashSet(StringComparer.Ordinal);
    }

    private static void AddFallbackKey(string key)
    {
        var keys = GetFallbackKeys();
        keys.Add(key);
        // The whole registry is rewritten each time, and the order of keys is not preserved.
        Preferences.Default.Set(KeyRegistryKey, string.Join(KeySeparator, keys));
    }

    private static void RemoveFallbackKey(string key)
    {
        var keys = GetFallbackKeys();
        // Nothing is written when the key was not registered.
        if (!keys.Remove(key))
        {
            return;
        }

        if (keys.Count == 0)
        {
            // The registry entry is deleted rather than left as an empty string.
            Preferences.Default.Remove(KeyRegistryKey);
            return;
        }

        Preferences.Default.Set(KeyRegistryKey, string.Join(KeySeparator, keys));
    }
}

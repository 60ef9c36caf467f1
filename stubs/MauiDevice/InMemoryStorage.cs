// Stand-in for the device's preferences and keychain: both held in memory for the life of the device.
using System.Collections.Concurrent;
using Microsoft.Maui.Storage;

namespace MauiDevice;

public sealed class InMemoryPreferences : IPreferences
{
    private readonly ConcurrentDictionary<(string? SharedName, string Key), object?> _values = new();

    public bool ContainsKey(string key, string? sharedName = null) => _values.ContainsKey((sharedName, key));

    public void Remove(string key, string? sharedName = null) => _values.TryRemove((sharedName, key), out _);

    public void Clear(string? sharedName = null)
    {
        foreach (var entry in _values.Keys.Where(entry => entry.SharedName == sharedName))
        {
            _values.TryRemove(entry, out _);
        }
    }

    public void Set<T>(string key, T value, string? sharedName = null) => _values[(sharedName, key)] = value;

    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        _values.TryGetValue((sharedName, key), out var value) ? (T)value! : defaultValue;
}

/// <summary>
/// The keychain. Without the keychain entitlement every call fails with the error a Mac Catalyst
/// app's keychain gives then, which names MissingEntitlement.
/// </summary>
public sealed class InMemorySecureStorage(bool keychainEntitlement) : ISecureStorage
{
    private readonly ConcurrentDictionary<string, string> _values = new();

    public Task<string?> GetAsync(string key)
    {
        EnsureEntitled("read");
        return Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
    }

    public Task SetAsync(string key, string value)
    {
        EnsureEntitled("write");
        _values[key] = value;
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        EnsureEntitled("remove");
        return _values.TryRemove(key, out _);
    }

    public void RemoveAll()
    {
        EnsureEntitled("clear");
        _values.Clear();
    }

    private void EnsureEntitled(string operation)
    {
        if (!keychainEntitlement)
        {
            throw new InvalidOperationException($"Keychain {operation} failed: MissingEntitlement (the app has no keychain-access-groups entitlement).");
        }
    }
}

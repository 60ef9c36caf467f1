/*
 * Defines the permission kinds and outcome states the app works with. A platform layer checks and
 * requests a kind and answers with MAUI's PermissionStatus. A service layer answers with
 * DevicePermissionResult and also takes an action, a fallback value and a cancellation token for
 * work tied to a permission.
 */
using Microsoft.Maui.ApplicationModel;

namespace Core.Maui.Permissions;

public enum DevicePermissionKind
{
    LocationWhenInUse = 0,
    PostNotifications,
    Camera,
    Photos,
    Media,
    Microphone,
    Contacts
}

/// <summary>
/// Unknown is zero, so an uninitialized DevicePermissionState reads as Unknown.
/// </summary>
public enum DevicePermissionState
{
    Unknown = 0,
    Granted,
    Denied,
    Disabled,
    Restricted,
    Limited,
    Unavailable,
    Error
}

public interface IDevicePermissionPlatform
{
    Task<PermissionStatus> CheckStatusAsync(DevicePermissionKind kind);

    Task<PermissionStatus> RequestAsync(DevicePermissionKind kind);
}

public interface IDevicePermissionService
{
    Task<DevicePermissionResult> CheckAsync(
        DevicePermissionKind kind,
        CancellationToken cancellationToken = default);

    Task<DevicePermissionResult> RequestAsync(
        DevicePermissionKind kind,
        CancellationToken cancellationToken = default);

    Task<T?> RunIfGrantedAsync<T>(
        DevicePermissionKind kind,
        Func<CancellationToken, Task<T>> action,
        T? fallback = default,
        CancellationToken cancellationToken = default);
}

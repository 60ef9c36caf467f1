/*
 * Maps each DevicePermissionKind to the matching MAUI permission type and passes status checks and
 * requests to MAUI's Permissions API, returning its PermissionStatus. Both methods use the same
 * mapping, and Contacts maps to read-only contacts access. Any kind not listed returns Unknown
 * without calling the platform.
 */
using MauiPermissions = Microsoft.Maui.ApplicationModel.Permissions;

namespace Core.Maui.Permissions;

/// <summary>
/// MAUI <see cref="MauiPermissions"/> bridge aligned with <see cref="DevicePermissionKind"/>.
/// </summary>
public sealed class MauiDevicePermissionPlatform : IDevicePermissionPlatform
{
    /// <summary>
    /// Only reads the current grant state and does not prompt the user, so it can be used to decide
    /// whether a request is needed.
    /// </summary>
    public Task<PermissionStatus> CheckStatusAsync(DevicePermissionKind kind)
    {
        // The discard arm returns an already completed Unknown task, so kinds without a mapping
        // never throw.
        return kind switch
        {
            DevicePermissionKind.LocationWhenInUse => MauiPermissions.CheckStatusAsync<MauiPermissions.LocationWhenInUse>(),
            DevicePermissionKind.PostNotifications => MauiPermissions.CheckStatusAsync<MauiPermissions.PostNotifications>(),
            DevicePermissionKind.Camera => MauiPermissions.CheckStatusAsync<MauiPermissions.Camera>(),
            DevicePermissionKind.Photos => MauiPermissions.CheckStatusAsync<MauiPermissions.Photos>(),
            DevicePermissionKind.Media => MauiPermissions.CheckStatusAsync<MauiPermissions.Media>(),
            DevicePermissionKind.Microphone => MauiPermissions.CheckStatusAsync<MauiPermissions.Microphone>(),
            DevicePermissionKind.Contacts => MauiPermissions.CheckStatusAsync<MauiPermissions.ContactsRead>(),
            _ => Task.FromResult(PermissionStatus.Unknown)
        };
    }

    /// <summary>
    /// May show the system permission prompt and completes with the user's resulting choice.
    /// </summary>
    public Task<PermissionStatus> RequestAsync(DevicePermissionKind kind)
    {
        // Keep these arms identical to CheckStatusAsync, or a kind could be checked as one
        // permission but requested as another.
        return kind switch
        {
            DevicePermissionKind.LocationWhenInUse => MauiPermissions.RequestAsync<MauiPermissions.LocationWhenInUse>(),
            DevicePermissionKind.PostNotifications => MauiPermissions.RequestAsync<MauiPermissions.PostNotifications>(),
            DevicePermissionKind.Camera => MauiPermissions.RequestAsync<MauiPermissions.Camera>(),
            DevicePermissionKind.Photos => MauiPermissions.RequestAsync<MauiPermissions.Photos>(),
            DevicePermissionKind.Media => MauiPermissions.RequestAsync<MauiPermissions.Media>(),
            DevicePermissionKind.Microphone => MauiPermissions.RequestAsync<MauiPermissions.Microphone>(),
            DevicePermissionKind.Contacts => MauiPermissions.RequestAsync<MauiPermissions.ContactsRead>(),
            _ => Task.FromResult(PermissionStatus.Unknown)
        };
    }
}

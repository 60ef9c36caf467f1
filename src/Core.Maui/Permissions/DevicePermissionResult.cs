/*
 * Pairs a device permission kind with the state it was found in.
 */
namespace Core.Maui.Permissions;

public sealed record DevicePermissionResult(DevicePermissionKind Kind, DevicePermissionState State);

/*
 * Exposes a device's push token, notification support and identifier, and builds an installation
 * description carrying the given tags.
 */
using Core.Contracts;

namespace Core.Maui;

public interface IDeviceInstallationService
{
    string Token { get; set; }

    bool NotificationsSupported { get; }

    string GetDeviceId();

    DeviceInstallation GetDeviceInstallation(params string[] tags);
}

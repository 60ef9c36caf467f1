/*
 * Declares asynchronous register, deregister and refresh operations for a device's
 * push-notification registration.
 */
namespace Core.Maui;

public interface INotificationRegistrationService
{
    Task DeregisterDeviceAsync();
    Task RegisterDeviceAsync(params string[] tags);
    Task RefreshRegistrationAsync();
}

/*
 * Declares one handler that takes a push message, a URL and a fromForeground flag.
 */
namespace Core.Maui;

public interface IPushNotificationHandlerService
{
    void Handle(string? message, string? url, bool fromForeground);
}

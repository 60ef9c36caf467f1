/*
 * Declares one method that triggers a notification action from a nullable action string.
 */
namespace Core.Maui;

public interface INotificationActionService
{
    void TriggerAction(string? action);
}

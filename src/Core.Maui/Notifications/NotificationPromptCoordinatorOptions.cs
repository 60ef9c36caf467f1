namespace Core.Maui.Notifications;

/// <summary>
/// Options an <see cref="INotificationPromptCoordinator"/> implementation takes for one queued prompt.
/// </summary>
public sealed class NotificationPromptCoordinatorOptions
{
}

/*
 * Declares two UI scheduling contracts: queueing a notification prompt until the surface is
 * stable, and running an async action after a delay.
 */
namespace Core.Maui.Notifications;

public interface INotificationPromptCoordinator
{
    bool QueueAfterStableSurface(
        Func<Task> promptAsync,
        Func<bool>? shouldQueue = null,
        NotificationPromptCoordinatorOptions? options = null);
}

public interface IDeferredUiActionDispatcher
{
    void DispatchAfter(TimeSpan delay, Func<Task> actionAsync);
}

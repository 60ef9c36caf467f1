/*
 * Extends the notification action contract with an event whose argument is a PushDemoAction.
 */
using Core.Contracts;

namespace Core.Maui;

public interface IPushDemoNotificationActionService : INotificationActionService
{
    event EventHandler<PushDemoAction> ActionTriggered;
}

/*
 * Reacts to push notifications that arrive while the app is not in the foreground; notifications
 * from the foreground are ignored. Each other notification is queued on the UI dispatcher. There,
 * a non-blank url leads to Shell navigation to the configured default route. Otherwise a non-blank
 * message is shown in an alert with the configured title.
 */
namespace Core.Maui;

public sealed class ShellPushNotificationHandlerService : IPushNotificationHandlerService
{
    private readonly PushNotificationHandlerOptions _options;

    public ShellPushNotificationHandlerService(PushNotificationHandlerOptions options)
    {
        _options = options;
    }

    public void Handle(string message, string url, bool fromForeground)
    {
        if (fromForeground)
        {
            return;
        }

        // If no application exists yet, the notification is dropped silently.
        Application.Current?.Dispatcher.Dispatch(
            () =>
            {
                // The task is not awaited; the catch below absorbs any exception it raises.
                _ = HandleOnUiThreadAsync(message, url);
            }
        );
    }

    private async Task HandleOnUiThreadAsync(string message, string url)
    {
        try
        {
            if (!string.IsNullOrWhiteSpace(url) && Shell.Current is not null)
            {
                await Shell.Current
                    .GoToAsync(_options.DefaultRoute)
                    .ConfigureAwait(false);

                return;
            }

            if (!string.IsNullOrWhiteSpace(message) && Shell.Current is not null)
            {
                await Shell.Current
                    .DisplayAlertAsync(_options.AlertTitle, message, "OK")
                    .ConfigureAwait(false);
            }
        }
        catch
        {
        }
    }
}

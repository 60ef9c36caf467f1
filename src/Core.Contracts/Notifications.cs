namespace Core.Contracts;

/// <summary>A device's push installation: its id, its push channel token and its tags.</summary>
public sealed record DeviceInstallation(string InstallationId, string PushChannel, IReadOnlyList<string> Tags);

/// <summary>The action named by a push notification, as handed to INotificationActionService.TriggerAction.</summary>
public sealed record PushDemoAction(string? Action);

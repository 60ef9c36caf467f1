namespace Core.Maui.Runtime;

/// <summary>
/// Settings found by <see cref="MauiAppSettingsLoader"/>: each value with where it came from
/// (<c>none</c>, <c>bundle:FILE</c> or <c>env:NAME</c>), and the bundled files that were read.
/// </summary>
public sealed record MauiAppSettings(
    string? BaseUrl,
    string? ApiKey,
    string BaseUrlSource,
    string ApiKeySource,
    IReadOnlyList<string> AppliedFiles);

using System.Text.Json;

namespace Core.Maui.Runtime;

/// <summary>
/// Loads optional app bundle settings (<c>appsettings*.json</c>) and overlays optional
/// environment variables for <see cref="MauiAppSettings"/> - shared by every MAUI shell host.
/// </summary>
public static class MauiAppSettingsLoader
{
    /// <summary>
    /// Reads configuration sections from bundled JSON files (when present) and applies env overrides.
    /// </summary>
    /// <param name="sectionName">Top-level JSON object key (for example <c>MauiApp</c>).</param>
    /// <param name="appSettingFiles">
    /// Ordered bundle paths (for example <c>appsettings.Local.json</c> then <c>appsettings.json</c>).
    /// Later files win when they supply the same property.
    /// </param>
    /// <param name="baseUrlEnvNames">Environment variable names whose first non-empty value overrides <c>BaseUrl</c>.</param>
    /// <param name="apiKeyEnvNames">Environment variable names whose first non-empty value overrides <c>ApiKey</c>.</param>
    public static MauiAppSettings Load(
        string sectionName,
        string[] appSettingFiles,
        string[] baseUrlEnvNames,
        string[] apiKeyEnvNames)
    {
        string? baseUrl = null;
        string? apiKey = null;
        var baseUrlSource = "none";
        var apiKeySource = "none";
        var appliedFiles = new List<string>();

        foreach (var fileName in appSettingFiles)
        {
            ApplyBundledSettings(sectionName, fileName, ref baseUrl, ref apiKey, ref baseUrlSource, ref apiKeySource, appliedFiles);
        }

        foreach (var envName in baseUrlEnvNames)
        {
            var env = Environment.GetEnvironmentVariable(envName);
            if (!string.IsNullOrWhiteSpace(env))
            {
                baseUrl = env;
                baseUrlSource = $"env:{envName}";
                break;
            }
        }

        foreach (var envName in apiKeyEnvNames)
        {
            var env = Environment.GetEnvironmentVariable(envName);
            if (!string.IsNullOrWhiteSpace(env))
            {
                apiKey = env;
                apiKeySource = $"env:{envName}";
                break;
            }
        }

        return new MauiAppSettings(baseUrl, apiKey, baseUrlSource, apiKeySource, appliedFiles);
    }

    private static void ApplyBundledSettings(
        string sectionName,
        string fileName,
        ref string? baseUrl,
        ref string? apiKey,
        ref string baseUrlSource,
        ref string apiKeySource,
        ICollection<string> appliedFiles)
    {
        try
        {
            using var stream = Microsoft.Maui.Storage.FileSystem.OpenAppPackageFileAsync(fileName).GetAwaiter().GetResult();
            using var doc = JsonDocument.Parse(stream);
            if (!doc.RootElement.TryGetProperty(sectionName, out var opts))
            {
                return;
            }

            appliedFiles.Add(fileName);

            if (opts.TryGetProperty("BaseUrl", out var b))
            {
                baseUrl = b.GetString();
                baseUrlSource = $"bundle:{fileName}";
            }

            if (opts.TryGetProperty("ApiKey", out var k))
            {
                apiKey = k.GetString();
                apiKeySource = $"bundle:{fileName}";
            }
        }
        catch
        {
            // Optional bundle file missing or malformed: ignore.
        }
    }
}

/*
 * Tests MauiAppSettingsLoader.Load, which takes a section name, bundle file names, and ordered
 * environment variable names for the base URL and the API key. Each value comes back with a source
 * string. Every test gets a fresh temporary folder that is installed as the app package folder.
 * Dispose deletes that folder and clears the process-wide environment variables the tests set.
 */
using Core.Maui.Runtime;
using MauiDevice;

namespace Core.Maui.Tests;

[Collection("Device")]
public class MauiAppSettingsLoaderTests : IDisposable
{
    private static readonly string[] EnvNames = ["CORE_MAUI_TEST_URL_1", "CORE_MAUI_TEST_URL_2", "CORE_MAUI_TEST_URL_3", "CORE_MAUI_TEST_KEY"];

    private readonly string _bundle = Directory.CreateTempSubdirectory().FullName;

    public MauiAppSettingsLoaderTests() => SimulatedDevice.Install(appPackageFolder: _bundle);

    public void Dispose()
    {
        Directory.Delete(_bundle, recursive: true);
        foreach (var name in EnvNames)
        {
            // Setting a variable to null removes it, so a later test in the same process starts
            // without these overrides.
            Environment.SetEnvironmentVariable(name, null);
        }
    }

    private void Bundle(string name, string json) => File.WriteAllText(Path.Combine(_bundle, name), json);

    [Fact]
    public void Later_files_win_then_the_first_non_empty_environment_variable_overrides()
    {
        Bundle("appsettings.json", """{ "MauiApp": { "BaseUrl": "http://bundle/", "ApiKey": "bundle-key" } }""");
        Bundle("appsettings.Local.json", """{ "MauiApp": { "ApiKey": "local-key" } }""");
        Environment.SetEnvironmentVariable("CORE_MAUI_TEST_URL_1", " ");
        Environment.SetEnvironmentVariable("CORE_MAUI_TEST_URL_2", "http://env/");
        Environment.SetEnvironmentVariable("CORE_MAUI_TEST_URL_3", "http://later-env/");

        // EnvNames[..3] takes the three URL variables in order and leaves out the key variable.
        var settings = MauiAppSettingsLoader.Load(
            "MauiApp", ["appsettings.json", "appsettings.Local.json"], EnvNames[..3], ["CORE_MAUI_TEST_KEY"]);

        Assert.Equal(("http://env/", "env:CORE_MAUI_TEST_URL_2"), (settings.BaseUrl, settings.BaseUrlSource));
        Assert.Equal(("local-key", "bundle:appsettings.Local.json"), (settings.ApiKey, settings.ApiKeySource));
        Assert.Equal(["appsettings.json", "appsettings.Local.json"], settings.AppliedFiles);
    }

    [Fact]
    public void Missing_and_malformed_files_and_other_sections_leave_the_values_unset()
    {
        // The truncated JSON makes this file unparseable.
        Bundle("broken.json", """{ "MauiApp": { "BaseUrl": """);
        Bundle("other.json", """{ "OtherApp": { "BaseUrl": "http://other/" } }""");

        var settings = MauiAppSettingsLoader.Load("MauiApp", ["missing.json", "broken.json", "other.json"], EnvNames[..1], []);

        // An unset value comes back as null with the source "none".
        Assert.Equal((null, "none", null, "none"), (settings.BaseUrl, settings.BaseUrlSource, settings.ApiKey, settings.ApiKeySource));
        // AppliedFiles must leave out both a file that does not exist and a file that lacks the
        // requested section.
        Assert.DoesNotContain("missing.json", settings.AppliedFiles);
        Assert.DoesNotContain("other.json", settings.AppliedFiles);
    }
}

/*
 * Holds an app's API-key login settings. The constructor copies each argument into a get-only
 * property, so the values cannot change after construction. The demo credentials and the required
 * user type are null when omitted.
 */
#nullable disable
namespace Core.Maui;

/// <summary>
/// Concrete configuration for apps that authenticate with the Core API using an API key.
/// </summary>
public sealed class ApiKeyLoginAppConfig : IApiKeyLoginAppConfig
{
    public ApiKeyLoginAppConfig(
        string appDisplayName,
        string apiBaseUrl,
        string apiKey,
        string demoLoginEmail = null,
        string demoLoginPassword = null,
        string requiredUserType = null)
    {
        AppDisplayName = appDisplayName;
        ApiBaseUrl = apiBaseUrl;
        ApiKey = apiKey;
        DemoLoginEmail = demoLoginEmail;
        DemoLoginPassword = demoLoginPassword;
        // A null or empty value allows any user type, because the login view model checks the user
        // type only when this string has length.
        RequiredUserType = requiredUserType;
    }

    public string AppDisplayName { get; }

    public string ApiBaseUrl { get; }

    public string ApiKey { get; }

    public string DemoLoginEmail { get; }

    public string DemoLoginPassword { get; }

    public string RequiredUserType { get; }
}

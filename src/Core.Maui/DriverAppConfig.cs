/*
 * Configures the Driver app by delegating every property to an inner ApiKeyLoginAppConfig. The
 * required user type is fixed to "driver", so callers cannot choose another value, and login
 * rejects accounts of any other type.
 */
#nullable disable
namespace Core.Maui;

/// <summary>
/// Configuration for the Driver app: API-key login constrained to users with the driver user type.
/// </summary>
public sealed class DriverAppConfig : IDriverAppConfig
{
    private readonly ApiKeyLoginAppConfig _inner;

    public DriverAppConfig(
        string appDisplayName,
        string apiBaseUrl,
        string apiKey,
        string demoLoginEmail = null,
        string demoLoginPassword = null)
    {
        // "driver" must exactly match the user type returned by the login response, because the
        // login view model compares the two strings for inequality.
        _inner = new ApiKeyLoginAppConfig(
            appDisplayName,
            apiBaseUrl,
            apiKey,
            demoLoginEmail,
            demoLoginPassword,
            requiredUserType: "driver");
    }

    public string AppDisplayName => _inner.AppDisplayName;

    public string ApiBaseUrl => _inner.ApiBaseUrl;

    public string ApiKey => _inner.ApiKey;

    public string DemoLoginEmail => _inner.DemoLoginEmail;

    public string DemoLoginPassword => _inner.DemoLoginPassword;

    public string RequiredUserType => _inner.RequiredUserType;
}

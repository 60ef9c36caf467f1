/*
 * Supplies read-only login settings: display name, API endpoint and key, demo credentials, and
 * required user type.
 */
namespace Core.Maui;

public interface IApiKeyLoginAppConfig
{
    string AppDisplayName { get; }
    string ApiBaseUrl { get; }
    string ApiKey { get; }
    string DemoLoginEmail { get; }
    string DemoLoginPassword { get; }
    string RequiredUserType { get; }
}

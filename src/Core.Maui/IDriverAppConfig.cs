namespace Core.Maui;

/// <summary>
/// The Driver app's login configuration; lets the app register its config under its own type.
/// </summary>
public interface IDriverAppConfig : IApiKeyLoginAppConfig
{
}

/*
 * Tracks a logged-in flag with a setter and a LoggedIn event.
 */
namespace Core.Maui.Services;

public interface IAuthStateService
{
    bool IsLoggedIn { get; }

    void SetLoggedIn(bool value);

    event Action? LoggedIn;
}

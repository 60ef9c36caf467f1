namespace Core.Maui.Services;

/// <summary>
/// Default <see cref="IAuthStateService"/> implementation.
/// </summary>
public sealed class AuthStateService : IAuthStateService
{
    /// <summary>The registered singleton instance, or <c>null</c> when not registered.</summary>
    public static IAuthStateService Instance { get; set; }

    /// <inheritdoc />
    public bool IsLoggedIn { get; private set; }

    /// <inheritdoc />
    public event Action LoggedIn;

    /// <inheritdoc />
    public void SetLoggedIn(bool value)
    {
        // Repeated calls with the same value do nothing, so LoggedIn fires once per change to
        // true. Setting false raises no event.
        if (IsLoggedIn == value)
        {
            return;
        }

        IsLoggedIn = value;

        if (value)
        {
            LoggedIn?.Invoke();
        }
    }
}

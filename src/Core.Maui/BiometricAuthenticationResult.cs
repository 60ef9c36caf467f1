#nullable disable warnings
namespace Core.Maui;

/// <summary>
/// Result of an attempted biometric authentication.
/// </summary>
public class BiometricAuthenticationResult
{
    /// <summary>The outcome of the authentication attempt.</summary>
    public BiometricAuthenticationStatus Status { get; init; }

    /// <summary>Optional error message returned by the platform (e.g. reason for failure).</summary>
    public string ErrorMessage { get; set; }
}

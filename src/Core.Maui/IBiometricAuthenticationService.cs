/*
 * Declares biometric authentication as an availability check and a prompt with a title and
 * message, plus an enum of outcome statuses.
 */
namespace Core.Maui;

public enum BiometricAuthenticationStatus
{
    Unknown,
    Success,
    FallbackRequest,
    Failed,
    Canceled,
    TooManyAttempts,
    NotAvailable,
    Denied
}

public interface IBiometricAuthenticationService
{
    Task<bool> CheckIfBiometricsAreAvailableAsync();
    Task<BiometricAuthenticationResult> AuthenticateAsync(string title, string message);
}

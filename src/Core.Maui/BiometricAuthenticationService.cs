/*
 * Wraps the Plugin.Fingerprint singleton to check for biometrics and to run an authentication
 * prompt. The plugin's result is turned into the app's own BiometricAuthenticationResult and
 * status enum. The availability check counts only biometrics, while the prompt lets the user fall
 * back to an alternative method.
 */
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace Core.Maui;

public class BiometricAuthenticationService : IBiometricAuthenticationService
{
    public async Task<bool> CheckIfBiometricsAreAvailableAsync()
    {
        // Passing false means a device that offers only a passcode or PIN reports that biometrics
        // are unavailable.
        return await CrossFingerprint.Current.IsAvailableAsync(allowAlternativeAuthentication: false);
    }

    public async Task<BiometricAuthenticationResult> AuthenticateAsync(string title, string message)
    {
        AuthenticationRequestConfiguration config = new AuthenticationRequestConfiguration(
            title,
            message
        )
        {
            AllowAlternativeAuthentication = true,
        };

        FingerprintAuthenticationResult authenticationResult = await CrossFingerprint.Current.AuthenticateAsync(config);

        return new BiometricAuthenticationResult()
        {
            Status = ToBiometricAuthenticationStatus(authenticationResult.Status),
            ErrorMessage = authenticationResult.ErrorMessage
        };
    }

    private static BiometricAuthenticationStatus ToBiometricAuthenticationStatus(
        FingerprintAuthenticationResultStatus fingerprintStatus)
    {
        // Maps each plugin status one-to-one to the matching app status, and any unlisted value
        // becomes Unknown instead of throwing.
        return fingerprintStatus switch
        {
            FingerprintAuthenticationResultStatus.Succeeded => BiometricAuthenticationStatus.Success,
            FingerprintAuthenticationResultStatus.FallbackRequested => BiometricAuthenticationStatus.FallbackRequest,
            FingerprintAuthenticationResultStatus.Failed => BiometricAuthenticationStatus.Failed,
            FingerprintAuthenticationResultStatus.Canceled => BiometricAuthenticationStatus.Canceled,
            FingerprintAuthenticationResultStatus.TooManyAttempts => BiometricAuthenticationStatus.TooManyAttempts,
            FingerprintAuthenticationResultStatus.Unknown => BiometricAuthenticationStatus.Unknown,
            FingerprintAuthenticationResultStatus.NotAvailable => BiometricAuthenticationStatus.NotAvailable,
            FingerprintAuthenticationResultStatus.Denied => BiometricAuthenticationStatus.Denied,
            _ => BiometricAuthenticationStatus.Unknown
        };
    }
}

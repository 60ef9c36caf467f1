// Stand-in for the device's biometric sensor: the members of Plugin.Fingerprint that Core.Maui calls,
// over a simulated sensor whose state the host sets.
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint;

public static class CrossFingerprint
{
    public static SimulatedFingerprint Current { get; } = new();
}

/// <summary>
/// A simulated sensor: whether a biometric is enrolled, whether the device has a passcode to fall back
/// to, and what the next scan gives.
/// </summary>
public sealed class SimulatedFingerprint
{
    public bool BiometricsEnrolled { get; set; }

    public bool PasscodeSet { get; set; }

    public FingerprintAuthenticationResultStatus NextScan { get; set; } = FingerprintAuthenticationResultStatus.Succeeded;

    public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) =>
        Task.FromResult(BiometricsEnrolled || (allowAlternativeAuthentication && PasscodeSet));

    public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration config)
    {
        if (!await IsAvailableAsync(config.AllowAlternativeAuthentication))
        {
            return new FingerprintAuthenticationResult(FingerprintAuthenticationResultStatus.NotAvailable, "No biometric or passcode is set up.");
        }

        var status = NextScan;
        return new FingerprintAuthenticationResult(status, status == FingerprintAuthenticationResultStatus.Succeeded ? null : $"{config.Title}: {status}");
    }
}

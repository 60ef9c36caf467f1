/*
 * Tests BiometricAuthenticationService against the simulated sensor shared through
 * CrossFingerprint.Current. Each scan status must map to the matching service status, with an
 * error message only when the scan fails. Availability checks count enrolled biometrics only,
 * while authentication also accepts the passcode.
 */
using Core.Maui;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace Core.Maui.Tests;

[Collection("Device")]
public class BiometricAuthenticationServiceTests
{
    /// <summary>
    /// The sensor is process-wide, so each test sets the properties it relies on.
    /// </summary>
    private readonly SimulatedFingerprint _sensor = CrossFingerprint.Current;
    private readonly BiometricAuthenticationService _service = new();

    /// <summary>
    /// The cast value 99 lies outside the enum and must still map to Unknown.
    /// </summary>
    [Theory]
    [InlineData(FingerprintAuthenticationResultStatus.Succeeded, BiometricAuthenticationStatus.Success)]
    [InlineData(FingerprintAuthenticationResultStatus.FallbackRequested, BiometricAuthenticationStatus.FallbackRequest)]
    [InlineData(FingerprintAuthenticationResultStatus.Failed, BiometricAuthenticationStatus.Failed)]
    [InlineData(FingerprintAuthenticationResultStatus.Canceled, BiometricAuthenticationStatus.Canceled)]
    [InlineData(FingerprintAuthenticationResultStatus.TooManyAttempts, BiometricAuthenticationStatus.TooManyAttempts)]
    [InlineData(FingerprintAuthenticationResultStatus.Denied, BiometricAuthenticationStatus.Denied)]
    [InlineData(FingerprintAuthenticationResultStatus.Unknown, BiometricAuthenticationStatus.Unknown)]
    [InlineData((FingerprintAuthenticationResultStatus)99, BiometricAuthenticationStatus.Unknown)]
    public async Task Authenticate_maps_the_scan_outcome(FingerprintAuthenticationResultStatus scan, BiometricAuthenticationStatus expected)
    {
        _sensor.BiometricsEnrolled = true;
        _sensor.NextScan = scan;

        var result = await _service.AuthenticateAsync("Sign in", "Confirm it is you");

        Assert.Equal(expected, result.Status);
        // The message must be null exactly when the scan succeeded; otherwise the stub sets it to
        // the title and the status.
        Assert.Equal(scan == FingerprintAuthenticationResultStatus.Succeeded, result.ErrorMessage is null);
    }

    [Fact]
    public async Task Availability_counts_biometrics_only_while_the_prompt_also_allows_the_passcode()
    {
        _sensor.BiometricsEnrolled = false;
        _sensor.PasscodeSet = true;
        _sensor.NextScan = FingerprintAuthenticationResultStatus.Succeeded;
        // With only a passcode, availability is false but authentication succeeds, so the
        // service's prompt must allow alternative authentication.
        Assert.False(await _service.CheckIfBiometricsAreAvailableAsync());
        Assert.Equal(BiometricAuthenticationStatus.Success, (await _service.AuthenticateAsync("Sign in", "Confirm")).Status);

        _sensor.PasscodeSet = false;
        // With neither a biometric nor a passcode, the stub answers NotAvailable and the service
        // passes that on.
        Assert.Equal(BiometricAuthenticationStatus.NotAvailable, (await _service.AuthenticateAsync("Sign in", "Confirm")).Status);

        _sensor.BiometricsEnrolled = true;
        Assert.True(await _service.CheckIfBiometricsAreAvailableAsync());
    }
}

// Stand-in for the device's biometric sensor: the Plugin.Fingerprint.Abstractions types that Core.Maui uses.
namespace Plugin.Fingerprint.Abstractions;

public enum FingerprintAuthenticationResultStatus
{
    Unknown,
    Succeeded,
    FallbackRequested,
    Failed,
    Canceled,
    TooManyAttempts,
    NotAvailable,
    Denied
}

public sealed class AuthenticationRequestConfiguration(string title, string reason)
{
    public string Title { get; } = title;

    public string Reason { get; } = reason;

    public bool AllowAlternativeAuthentication { get; set; }
}

/// <summary>
/// Unlike the library's result, this one has no Authenticated property.
/// </summary>
public sealed class FingerprintAuthenticationResult(FingerprintAuthenticationResultStatus status, string? errorMessage)
{
    public FingerprintAuthenticationResultStatus Status { get; } = status;

    public string? ErrorMessage { get; } = errorMessage;
}

/*
 * Declares an Apple sign-in contract: an availability check, a credential-state lookup by user id,
 * and sign-in.
 */
namespace Core.Maui;

public enum AppleSignInCredentialState
{
    Authorized,
    Revoked,
    NotFound,
    Unknown
}

public interface IAppleSignInService
{
    bool IsAvailable();
    Task<AppleSignInCredentialState> GetCredentialStateAsync(string userId);
    Task<AppleSignInResult> SignInAsync();
}

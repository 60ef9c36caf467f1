/*
 * Google sign-in through authentication and callback URLs, returning an account or null.
 */
namespace Core.Maui;

public interface IGoogleSignInService
{
    Task<ExternalAccount?> SignInAsync(string authenticationUrl, string callbackUrl);
}

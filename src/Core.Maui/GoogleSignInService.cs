/*
 * Opens a browser sign-in at the given URL and builds an ExternalAccount from the fields returned
 * in the callback URI. Each failure stage logs its own message before the method falls through to
 * the shared null return.
 */
using Core.Logging;

namespace Core.Maui;

#nullable disable
/// <summary>
/// Returns null on cancellation, on any failure and when the callback cannot be parsed. Callers
/// must treat null as no sign-in.
/// </summary>
public class GoogleSignInService(ICoreLoggerFactory loggerFactory) : IGoogleSignInService
{
    private readonly ICoreLogger _logger = loggerFactory.CreateLogger<GoogleSignInService>();

    public async Task<ExternalAccount> SignInAsync(string authenticationUrl, string callbackUrl)
    {
        // The outer try covers malformed URLs and the browser flow. The inner try covers reading
        // the returned callback.
        try
        {
            Uri uri = new Uri(authenticationUrl);
            Uri callbackUri = new Uri(callbackUrl);

            // Asks for an ephemeral browser session, so the sign-in should not share the browser's
            // stored cookies where the platform honours this.
            WebAuthenticatorResult authenticatorResult = await WebAuthenticator.Default.AuthenticateAsync(
                new WebAuthenticatorOptions
                {
                    Url = uri,
                    CallbackUrl = callbackUri,
                    PrefersEphemeralWebBrowserSession = true
                });

            string authenticationResult = authenticatorResult.CallbackUri.OriginalString;

            try
            {
                Console.WriteLine("New message received");
                Uri resultUri = new Uri(authenticationResult);
                // The fields come from the fragment, with its leading '#' trimmed. For example,
                // "#access_token=abc&name=Ann" gives token "abc" and a null email, because missing
                // fields read as null without throwing.
                var queryDictionary = System.Web.HttpUtility.ParseQueryString(resultUri.Fragment.TrimStart('#'));
                var token = queryDictionary["access_token"];
                var name = queryDictionary["name"];
                var email = queryDictionary["email"];

                // The email doubles as the user id.
                return new ExternalAccount
                {
                    Email = email,
                    UserId = email,
                    Name = name,
                    Token = token,
                    RealUserStatus = null
                };
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to parse Google response", ex);
            }
        }
        catch (OperationCanceledException ex)
        {
            _logger.Error("Google sign in operation was canceled", ex);
        }
        catch (Exception ex)
        {
            _logger.Error("Google sign in failed", ex);
        }

        return null;
    }
}

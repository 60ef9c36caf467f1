// Stand-in for the browser of a web sign-in: it requests the authentication URL and follows the
// redirects itself until one points at the callback URL.
using Microsoft.Maui.Authentication;

namespace MauiDevice;

public sealed class BrowserWebAuthenticator : IWebAuthenticator
{
    private const int MaxRedirects = 20;

    private static readonly HttpClient Browser = new(new HttpClientHandler { AllowAutoRedirect = false });

    public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions webAuthenticatorOptions) =>
        AuthenticateAsync(webAuthenticatorOptions, CancellationToken.None);

    /// <summary>
    /// Returns the callback URL that the flow redirects to; throws when a page answers with anything
    /// but a redirect, or when the flow is cancelled.
    /// </summary>
    public async Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions webAuthenticatorOptions, CancellationToken cancellationToken)
    {
        var url = webAuthenticatorOptions.Url!;
        var callback = webAuthenticatorOptions.CallbackUrl!.OriginalString;
        for (var redirect = 0; redirect < MaxRedirects; redirect++)
        {
            using var response = await Browser.GetAsync(url, cancellationToken);
            if (response.Headers.Location is not { } location)
            {
                throw new HttpRequestException($"The sign-in page {url} answered {(int)response.StatusCode} instead of redirecting.");
            }

            url = new Uri(url, location);
            if (url.OriginalString.StartsWith(callback, StringComparison.OrdinalIgnoreCase))
            {
                return new WebAuthenticatorResult(url);
            }
        }

        throw new HttpRequestException($"The sign-in flow redirected more than {MaxRedirects} times.");
    }
}

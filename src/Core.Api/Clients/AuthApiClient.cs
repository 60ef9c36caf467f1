using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Core.Contracts;

namespace Core.Api.Clients;

/// <summary>
/// Client for the Core API's authentication endpoints. The HttpClient's BaseAddress is the API's base url.
/// </summary>
public sealed class AuthApiClient(HttpClient httpClient)
{
    /// <summary>
    /// Returns null when the credentials are rejected (401); any other failure throws.
    /// </summary>
    public async Task<LoginResponse?> LoginAsync(LoginRequest request, string apiKey)
    {
        using var message = new HttpRequestMessage(HttpMethod.Post, "api/auth/login")
        {
            Content = JsonContent.Create(request)
        };
        message.Headers.Authorization = new AuthenticationHeaderValue("ApiKey", apiKey);

        using var response = await httpClient.SendAsync(message);
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            return null;
        }

        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<LoginResponse>();
    }
}

// Stand-in for the Core API server: the login endpoint over the API keys and users of accounts.json
// beside the program, and, standing in for Google's sign-in, a page that signs a known user in.
using System.Security.Cryptography;
using System.Text.Json;
using Core.Contracts;

namespace CoreApi;

public static class CoreApiServer
{
    public sealed record Account(string Email, string Password, string Name, string UserType);

    public sealed record Accounts(string[] ApiKeys, Account[] Users);

    public static WebApplication Create(string[] args)
    {
        var accounts = JsonSerializer.Deserialize<Accounts>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accounts.json")))!;

        var app = WebApplication.CreateSlimBuilder(args).Build();

        app.MapPost("api/auth/login", (HttpRequest request, LoginRequest login) =>
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("ApiKey ", StringComparison.Ordinal) || !accounts.ApiKeys.Contains(header["ApiKey ".Length..]))
            {
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            }

            var user = FindUser(accounts, login.Email);
            if (user is null || user.Password != login.Password)
            {
                return Results.Unauthorized();
            }

            return Results.Ok(new LoginResponse(NewToken(), new LoginUser(user.Email, user.Name, user.UserType)));
        });

        // Google's sign-in page: a known user is sent on to the app's callback with a token in the fragment.
        app.MapGet("mobileauth/google", (string email, string callback) =>
        {
            var user = FindUser(accounts, email);
            if (user is null)
            {
                return Results.StatusCode(StatusCodes.Status403Forbidden);
            }

            return Results.Redirect($"{callback}#access_token={NewToken()}&name={Uri.EscapeDataString(user.Name)}&email={Uri.EscapeDataString(user.Email)}");
        });

        return app;
    }

    private static Account? FindUser(Accounts accounts, string? email) =>
        accounts.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));

    private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
}

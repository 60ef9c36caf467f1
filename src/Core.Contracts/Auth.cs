namespace Core.Contracts;

/// <summary>Body of POST api/auth/login.</summary>
public sealed record LoginRequest(string Email, string Password);

/// <summary>Answer to an accepted login: the bearer token and the signed-in user.</summary>
public sealed record LoginResponse(string Token, LoginUser User);

public sealed record LoginUser(string Email, string Name, string UserType);

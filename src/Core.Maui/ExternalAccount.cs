/*
 * Describes an external sign-in account; every property except Email must be set at
 * initialization.
 */
#nullable disable
namespace Core.Maui;

public class ExternalAccount
{
    public string Email { get; set; }
    public required string Name { get; set; }
    public required string Token { get; set; }
    public required string RealUserStatus { get; set; }
    public required string UserId { get; set; }
}

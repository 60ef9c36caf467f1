/*
 * Carries a status code and the external account from Apple sign-in.
 */
#nullable disable
namespace Core.Maui;

public class AppleSignInResult
{
    public int StatusCode { get; set; }

    public ExternalAccount Account { get; set; }

}

/*
 * Relative auth routes; Base ends with a slash so action names append directly, e.g.
 * "api/Auth/AppAuth".
 */
namespace SelvaFen.Client.Components.Auth.Models;

internal class AuthEndpoint
{
    private string Base = "api/Auth/";
    
    public string Authorize()
    {
        return Base + "AppAuth";
    }

    public string AuthorizationTest()
    {
        return Base + "AppAuthorizationTest";
    }
}

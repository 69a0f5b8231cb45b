/*
 * Exchanges the configured token and the Kid and Rid numbers for an access token by posting them
 * as JSON to the auth route. A non-success status yields an empty string instead of an exception.
 * The client component treats an empty string as no token, so later requests then go out without
 * an Authorization header.
 */
using System.Net.Http.Json;
using SelvaFen.Client.Components.Auth.Interface;
using SelvaFen.Client.Components.Auth.Models;
using SelvaFen.Client.Components.Client;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Auth;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Auth;

namespace SelvaFen.Client.Components.Auth;

internal class AuthComponent : IAuthComponent
{
    private readonly IClientComponent Client;
    private readonly AuthEndpoint Endpoints;

    public AuthComponent(IClientComponent client)
    {
        Client = client;
        Endpoints  = new AuthEndpoint();
    }
    
    public async Task<string> Authorize(string Token, int Kid, int Rid)
    {
        var client = Client.GetClient();

        var res = await client.PostAsJsonAsync(Endpoints.Authorize(),
            new AppAuthRequest()
                {Token = Token, Kid = Kid, Rid = Rid});
        if (!res.IsSuccessStatusCode) return string.Empty;
        
        // On success the body is read as AppAuthResponse and only its Token is handed back.
        AppAuthResponse authResponse = await res.Content.ReadFromJsonAsync<AppAuthResponse>();

        return authResponse.Token;
    }
}

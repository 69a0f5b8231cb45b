/*
 * Contract for trading the configured token, Kid and Rid for an access token string.
 */
namespace SelvaFen.Client.Components.Auth.Interface;

public interface IAuthComponent
{
    Task<string> Authorize(string Token, int Kid, int Rid);
}

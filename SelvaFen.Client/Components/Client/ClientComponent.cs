/*
 * Holds the connection state shared by every component: the base address, the bearer token and the
 * current event run id. GetClient builds a fresh HttpClient on each call with the requested
 * timeout, the base address and, once SetToken has stored a non-empty token, a Bearer
 * Authorization header. A token set later therefore applies only to clients created afterwards,
 * not to ones already handed out.
 */
using System.Net.Http.Headers;
using SelvaFen.Client.Components.Client.Interface;

namespace SelvaFen.Client.Components.Client;

internal class ClientComponent : IClientComponent
{
    readonly string BaseAddress;

    public ClientComponent(string baseAddress)
    {
        BaseAddress = baseAddress;
    }

    /// <summary>
    /// The timeout is in seconds.
    /// </summary>
    public HttpClient GetClient(int timeout = 10)
    {
        // The default of 10 gives a 10-second timeout; BaseAddress must be an absolute URI string
        // or new Uri throws.
        HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(timeout) };
        client = SetBaseAddress(client);
        client = AddBearerToken(client);
        return client;
    }

    string Token = string.Empty;
    public void SetToken(string token)
    {
        Token = token;
    }

    public Guid EventRunId { get; private set; }
    public void SetEventRunId(Guid eventRunId)
    {
        EventRunId = eventRunId;
    }

    private HttpClient SetBaseAddress(HttpClient client)
    {
        client.BaseAddress = new Uri(BaseAddress);
        return client;
    }

    private HttpClient AddBearerToken(HttpClient client)
    {
        // An empty token leaves the header unset, as before authorization or after a failed one.
        if (string.IsNullOrEmpty(Token))
            return client;
        
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Token);
        return client;
    }
}

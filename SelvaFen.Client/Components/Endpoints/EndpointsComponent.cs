/*
 * Sends a GET to the endpoints listing route with the shared client. The response is neither
 * checked nor read, so the task only completes, or throws on a transport failure or timeout.
 */
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.Client.Components.Endpoints.Interface;
using SelvaFen.Client.Components.Endpoints.Models;

namespace SelvaFen.Client.Components.Endpoints;

internal class EndpointsComponent : IEndpointsComponent
{
    private readonly IClientComponent Client;
    private readonly EndpointsEndpoint Endpoints;

    public EndpointsComponent(IClientComponent client)
    {
        Client = client;
        Endpoints = new EndpointsEndpoint();
    }

    public async Task GetAll()
    {
        var client = Client.GetClient();
        await client.GetAsync(Endpoints.Get());
    }
}

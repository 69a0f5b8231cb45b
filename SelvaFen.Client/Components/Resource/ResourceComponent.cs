/*
 * Tells the server that a resource was downloaded by sending a PUT to the resource's route with an
 * empty JSON object as the body. The response status is not read, so the task completes whatever
 * the server answers; only transport errors or the 10-second timeout surface as exceptions.
 */
using System.Net.Http.Json;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.Client.Components.Resource.Interface;
using SelvaFen.Client.Components.Resource.Models;

namespace SelvaFen.Client.Components.Resource;

internal class ResourceComponent : IResourceComponent
{
    private readonly IClientComponent Client;
    private readonly ResourceEndpoint Endpoints;
    
    public ResourceComponent(IClientComponent _client)
    {
        Client = _client;
        Endpoints = new ResourceEndpoint();
    }

    public async Task SetDownload(Guid resourceId)
    {
        var client = Client.GetClient(10);
        await client.PutAsJsonAsync(Endpoints.SetAppDownload(resourceId), new object());
    }
}

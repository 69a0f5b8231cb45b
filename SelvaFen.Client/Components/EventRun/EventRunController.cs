/*
 * Registers a new event run on the server by posting the request as JSON and returns the created
 * item read from the response. A non-success status returns null instead of throwing. Callers must
 * check the result before using its Id, as SelvaFenClient does before storing the run id.
 */
using System.Net.Http.Json;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.Client.Components.EventRun.Interface;
using SelvaFen.Client.Components.EventRun.Models;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun;

namespace SelvaFen.Client.Components.EventRun;

internal class EventRunController : IEventRunController
{
    private readonly IClientComponent Client;
    private readonly EventRunEndpoint Endpoints;

    public EventRunController(IClientComponent client)
    {
        Client = client;
        Endpoints = new EventRunEndpoint();
    }
    
    public async Task<EventRunResponseItem> Create(EventRunRequestCreated request)
    {
        var client = Client.GetClient();
        var response = await client.PostAsJsonAsync(Endpoints.Create(), request);
        if (!response.IsSuccessStatusCode) return null;
                
        return await response.Content.ReadFromJsonAsync<EventRunResponseItem>();
    }
}

/*
 * Posts app log payloads to the API through the shared client component and reports only whether
 * the server answered with a success status. Settings go to a route built from the event run id
 * currently held by the client component, so that id has to be set first; otherwise the route
 * carries Guid.Empty.
 */
using System.Net.Http.Json;
using SelvaFen.Client.Components.AppLogs.Interface;
using SelvaFen.Client.Components.AppLogs.Models;
using SelvaFen.Client.Components.Client;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;

namespace SelvaFen.Client.Components.AppLogs;

internal class AppLogsComponent : IAppLogsComponent
{
    readonly IClientComponent Client;
    readonly AppLogsEndpoints Endpoints;

    public AppLogsComponent(IClientComponent client)
    {
        Client = client;
        Endpoints = new AppLogsEndpoints();
    }

    public async Task<bool> SendDeviceLog(DeviceCollectionItemCreateRequest request)
    {
        var client = Client.GetClient();
        // The device log goes to this fixed relative route rather than one from AppLogsEndpoints,
        // with the request serialized as a JSON body.
        var result = await client.PostAsJsonAsync("AppLogs/TestMongoCreate", request);
        return result.IsSuccessStatusCode;
    }

    public async Task<bool> SendSettings(SettingsCollectionRequest request)
    {
        var client = Client.GetClient();
        var result = await client.PostAsJsonAsync(Endpoints.SendSettings(Client.EventRunId), request);
        return result.IsSuccessStatusCode;
    }
}

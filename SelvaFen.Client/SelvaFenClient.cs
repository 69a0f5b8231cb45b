/*
 * Public entry point that wires every component to one shared client component and authenticates
 * on first configuration. SetSettigs stores the settings and runs Init unless Kid is 0 or an event
 * run already exists. Init authorizes and sets the bearer token, then registers an event run with
 * the host name and first IPv4 address. It next requests the endpoint listing and only then
 * creates the log, integration and resource components. Before Init runs, every component property
 * is null.
 */
using SelvaFen.Client.Components.AppLogs;
using SelvaFen.Client.Components.Auth;
using SelvaFen.Client.Components.Auth.Interface;
using SelvaFen.Client.Components.Client;
using SelvaFen.Client.Components.Client.Interface;
using SelvaFen.Client.Components.Endpoints;
using SelvaFen.Client.Components.Endpoints.Interface;
using SelvaFen.Client.Components.EventRun;
using SelvaFen.Client.Components.EventRun.Interface;
using SelvaFen.Client.Components.Integration;
using SelvaFen.Client.Components.Resource;
using SelvaFen.Client.Components.Resource.Interface;
using SelvaFen.Client.Interface;
using SelvaFen.Client.Models;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Auth;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Auth;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;

namespace SelvaFen.Client
{
    public class SelvaFenClient : ISelvaFenClient
    {
        public Components.AppLogs.Interface.IAppLogsComponent AppLogs { get; private set; }
        public Components.Auth.Interface.IAuthComponent Auth { get; private set; }
        public Components.Endpoints.Interface.IEndpointsComponent Endpoints { get; private set; }
        public Components.Integration.Interface.IIntegrationComponent Integration { get; private set; }

        public IEventRunController EventRun { get; private set; }
        
        public IResourceComponent Resource { get; private set; }
        
        private IClientComponent? Client = null;
        private ClientSettings _settings;
        private EventRunResponseItem EventRunData = null;
        
        private string Token = string.Empty;

        /// <summary>
        /// Builds nothing; the components appear only once SetSettigs reaches Init.
        /// </summary>
        public SelvaFenClient()
        {
            
        }

        private async Task Init()
        {
            // Each Init makes a new client component, so a repeated Init starts from an empty
            // token and run id and replaces every component.
            Client = new ClientComponent(_settings.BaseAddress);
            
            Auth = new AuthComponent(Client);
            // A failed authorization gives an empty token, which leaves requests without an
            // Authorization header; Init carries on regardless.
            Token = await Auth.Authorize(_settings.Token, _settings.Kid, _settings.Rid);
            
            // Set here so that the event run request and every later call carry the bearer header,
            // since GetClient reads the token each time it builds a client.
            Client.SetToken(Token); 
            
            EventRun = new EventRunController(Client);
            // LocalIp may be null when no network is available or the host has no IPv4 address.
            EventRunData = await EventRun.Create(new DataAccessLayer.Models.DataTransferObject.Request.AppLogs.EventRunRequestCreated()
            {
                Kid = _settings.Kid,
                Rid = _settings.Rid,
                Token = _settings.Token,
                LocalIp = LocalIPAddress(),
                Hostname = System.Net.Dns.GetHostName()
            });
            
            // Create returns null on a non-success status; the run id then stays Guid.Empty and a
            // later SetSettigs tries again.
            if (EventRunData != null) Client!.SetEventRunId(EventRunData.Id);

            Endpoints = new EndpointsComponent(Client);
            // Awaited inside Init, so a network failure here throws out of SetSettigs before
            // AppLogs, Integration and Resource are created.
            await Endpoints.GetAll();
            
            AppLogs = new AppLogsComponent(Client);

            Integration = new IntegrationComponent(Client);

            Resource = new ResourceComponent(Client);
        }

        public async Task SetSettigs(ClientSettings settings)
        {
            _settings = settings;
            
            // With Kid 0 the settings are stored but nothing is authorized. Once an event run
            // exists, later calls only replace _settings without reconnecting, e.g. a new
            // BaseAddress then has no effect on the existing client.
            if (_settings.Kid == 0) return;
            if (EventRunData != null) return;
            
            await Init();
        }

        /// <summary>
        /// Convenience overload; BaseAddress keeps the ClientSettings default.
        /// </summary>
        public async Task SetSettigs(string token, int kid, int rid)
        {
            await SetSettigs(new ClientSettings()
            {
                Token = token,
                Kid = kid,
                Rid = rid
            });
        }

        private string LocalIPAddress()
        {
            // Returns null when no network is available, and that null becomes LocalIp.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                return null;
            }
            
            // Picks the first InterNetwork (IPv4) address of this host, or null when it has only
            // other address families.
            var host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            return host
                .AddressList.FirstOrDefault(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                ?.ToString();
        }
    }
}

/*
 * The client the program uses to reach the service: one component per area of the API (app logs,
 * auth, endpoints, integration releases, event runs, resources), plus two ways to hand over the
 * sign-in values.
 */
using SelvaFen.Client.Components.AppLogs.Interface;
using SelvaFen.Client.Components.Auth.Interface;
using SelvaFen.Client.Components.Endpoints.Interface;
using SelvaFen.Client.Components.EventRun.Interface;
using SelvaFen.Client.Components.Integration.Interface;
using SelvaFen.Client.Components.Resource.Interface;
using SelvaFen.Client.Models;

namespace SelvaFen.Client.Interface
{
    /// <summary>
    /// The service client; its components are set once SetSettigs has signed in.
    /// </summary>
    public interface ISelvaFenClient
    {
        IAppLogsComponent AppLogs { get; }
        IAuthComponent Auth { get; }
        IEndpointsComponent Endpoints { get; }
        IIntegrationComponent Integration { get; }
        IEventRunController EventRun { get; }
        IResourceComponent Resource { get; }

        Task SetSettigs(ClientSettings settings);
        /// <summary>
        /// Takes the app token and the two ids directly, the same three values an AppAuthRequest
        /// carries.
        /// </summary>
        Task SetSettigs(string token, int kid, int rid);
    }
}

/*
 * Contract for requesting the endpoints listing; no data comes back to the caller.
 */
namespace SelvaFen.Client.Components.Endpoints.Interface;

public interface IEndpointsComponent
{
    Task GetAll();
}

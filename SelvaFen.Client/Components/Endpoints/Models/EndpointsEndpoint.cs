/*
 * Yields the relative route "api/Endpoints/GetAll" for the listing request.
 */
namespace SelvaFen.Client.Components.Endpoints.Models;

internal class EndpointsEndpoint
{
    private string Base = "api/Endpoints/";

    public string Get()
    {
        return Base + "GetAll";
    }
}

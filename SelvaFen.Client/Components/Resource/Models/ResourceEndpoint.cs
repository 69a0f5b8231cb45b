/*
 * Builds the route that marks a resource as downloaded, with the resource Guid as the last
 * segment.
 */
namespace SelvaFen.Client.Components.Resource.Models;

internal class ResourceEndpoint
{
    private string Base = "api/Resource/";

    public string SetAppDownload(Guid id)
    {
        return Base + "SetAppDownload/" + id.ToString();
    }
}

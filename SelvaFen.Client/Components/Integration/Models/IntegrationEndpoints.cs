/*
 * Relative routes for release lookups under "api/Integration/". The id variants append the number
 * as a path segment, e.g. GetReleaseById(7) gives "api/Integration/GetReleaseById/7", and
 * GetReleaseByIdWithChanges builds its route the same way under its own action name.
 */
namespace SelvaFen.Client.Components.Integration.Models;

internal class IntegrationEndpoints
{
    private string Base = "api/Integration/";
    
    public string GetNewestRelease()
    {
        return Base + "GetNewestRelease";
    }

    public string GetAllReleases()
    {
        return Base + "GetAllReleases";
    }

    public string GetAllReleasesWithChanges()
    {
        return Base + "GetAllReleasesWithChanges";
    }

    public string GetReleaseById(int id)
    {
        return $"{Base}GetReleaseById/{id}";
    }

    public string GetReleaseByIdWithChanges(int id)
    {
        return $"{Base}GetReleaseByIdWithChanges/{id}";
    }
}

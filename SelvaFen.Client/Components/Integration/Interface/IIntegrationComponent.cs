using SelvaFen.Client.Components.Integration.Events;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;

namespace SelvaFen.Client.Components.Integration.Interface;

/// <summary>
/// Release queries and the package download; the queries return null on a non-success status.
/// </summary>
public interface IIntegrationComponent
{
    IntegrationComponentEvents Events { get; set; }
    Task DownloadIntegration(string url, string path);
    Task<IntegrationReleaseSimpleAllItemsResponse> GetAllReleases();
    Task<IntegrationReleaseSimpleAllItemsWithChangesResponse> GetAllReleasesWithChanges();
    Task<IntegrationReleaseSimpleItemResponse> GetNewestRelease();
    Task<IntegrationReleaseSimpleItemResponse> GetReleaseById(int id);
}

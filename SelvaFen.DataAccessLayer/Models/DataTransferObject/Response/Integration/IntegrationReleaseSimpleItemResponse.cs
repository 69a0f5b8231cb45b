/*
 * The response for one integration release, returned by IIntegrationComponent's GetNewestRelease
 * and GetReleaseById, listed in IntegrationReleaseSimpleAllItemsResponse, and extended with change
 * notes by IntegrationReleaseSimpleItemWithChangesResponse.
 */
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res;

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// One release with its file, status, publication and downloads.
    /// </summary>
    public class IntegrationReleaseSimpleItemResponse
    {
        public int Id { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
        public string? Version { get; set; }
        public ResourceItemResponse? File { get; set; }
        public IntegrationReleaseStatusSimpleItemResponse? Status { get; set; }
        /// <summary>
        /// Publication is separate from Status: UpdateReleaseStatusRequest sets one,
        /// UpdateReleasePublicationRequest the other.
        /// </summary>
        public IntegrationReleasePublicationStatusSimpleItemResponse? Publication { get; set; }
        public IEnumerable<IntegrationReleaseDownloadSimpleItem>? Downloads { get; set; }
    }
}

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// A list of releases.
    /// </summary>
    public class IntegrationReleaseSimpleAllItemsResponse
    {
        public IEnumerable<IntegrationReleaseSimpleItemResponse>? Items { get; set; }
    }
}

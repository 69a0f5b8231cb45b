namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// A list of releases with their change notes.
    /// </summary>
    public class IntegrationReleaseSimpleAllItemsWithChangesResponse
    {
        public IEnumerable<IntegrationReleaseSimpleItemWithChangesResponse>? Items { get; set; }
    }
}

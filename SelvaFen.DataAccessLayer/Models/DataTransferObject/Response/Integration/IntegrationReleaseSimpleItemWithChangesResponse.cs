namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// A release with its change notes.
    /// </summary>
    public class IntegrationReleaseSimpleItemWithChangesResponse : IntegrationReleaseSimpleItemResponse
    {
        public IEnumerable<IntegrationReleaseChangeSimpleItem>? Changes { get; set; }
    }
}

/*
 * One change note of a release, as listed in
 * IntegrationReleaseSimpleItemWithChangesResponse.Changes; its Id is what
 * EditIntegrationChangeRequest addresses.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// One change note.
    /// </summary>
    public class IntegrationReleaseChangeSimpleItem
    {
        public int Id { get; set; }
        public string? Change { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
    }
}

/*
 * One download type, the value of IntegrationReleaseDownloadSimpleItem.Type; Name and Description
 * may be null.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// One download type.
    /// </summary>
    public class IntegrationReleaseDownoadTypeSimpleItem
    {
        public Guid Id { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
    }
}

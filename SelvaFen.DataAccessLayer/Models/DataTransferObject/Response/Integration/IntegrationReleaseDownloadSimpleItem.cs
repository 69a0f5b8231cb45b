namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// One recorded download; IPAddress is null when no address was recorded.
    /// </summary>
    public class IntegrationReleaseDownloadSimpleItem
    {
        public Guid Id { get; set; }
        public DateTime Created { get; set; }
        public string? Description { get; set; }
        public string? IPAddress { get; set; }
        public IntegrationReleaseDownoadTypeSimpleItem? Type { get; set; }
    }
}

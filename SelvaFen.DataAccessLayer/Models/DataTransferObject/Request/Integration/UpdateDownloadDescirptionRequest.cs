namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// New description of the download Id.
    /// </summary>
    public class UpdateDownloadDescirptionRequest
    {
        public Guid Id { get; set; }
        public string? Description { get; set; }
    }
}

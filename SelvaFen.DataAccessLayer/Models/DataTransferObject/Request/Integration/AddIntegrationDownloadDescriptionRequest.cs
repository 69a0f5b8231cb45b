namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// A description for a recorded download.
    /// </summary>
    public class AddIntegrationDownloadDescriptionRequest
    {
        public string? Description { get; set; }
    }
}

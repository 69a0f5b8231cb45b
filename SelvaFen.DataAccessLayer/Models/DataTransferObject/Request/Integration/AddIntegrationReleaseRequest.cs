namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// A new release version.
    /// </summary>
    public class AddIntegrationReleaseRequest
    {
        public string Version { get; set; } = string.Empty;
    }
}

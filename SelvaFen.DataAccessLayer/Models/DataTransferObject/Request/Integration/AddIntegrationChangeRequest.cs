namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// A change note for the release IntegrationID.
    /// </summary>
    public class AddIntegrationChangeRequest
    {
        public int IntegrationID { get; set; }
        public string? Change { get; set; }
    }
}

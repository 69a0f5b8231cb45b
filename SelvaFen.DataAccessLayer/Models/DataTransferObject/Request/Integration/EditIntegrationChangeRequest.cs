namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// New text of the change note Id of the release IntegrationID.
    /// </summary>
    public class EditIntegrationChangeRequest
    {
        public int Id { get; set; }
        public int IntegrationID { get; set; }
        public string? Change { get; set; }
    }
}

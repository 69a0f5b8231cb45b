namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// The publication status to set on a release.
    /// </summary>
    public class UpdateReleasePublicationRequest
    {
        public int ReleaseID { get; set; }
        public Guid PublicationID { get; set; }
    }
}

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// The status to set on a release.
    /// </summary>
    public class UpdateReleaseStatusRequest
    {
        public int ReleaseID { get; set; }
        public Guid StatusID { get; set; }
    }
}

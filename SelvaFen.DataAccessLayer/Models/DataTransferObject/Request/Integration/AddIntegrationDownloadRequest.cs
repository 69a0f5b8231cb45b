using System.Net;

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration
{
    /// <summary>
    /// One download of a release: its type, the caller's address and token.
    /// </summary>
    public class AddIntegrationDownloadRequest
    {
        public int IntegrationReleaseId { get; set; }
        public Guid DownloadTypeId { get; set; }
        public IPAddress? IPAddress { get; set; }
        public string? AccessToken { get; set; }
    }
}

/*
 * Carries the download URL and resource identifier for a download request relayed by
 * VersionDownloadEvents.
 */
namespace ConferenceIntegration.Views.Events.VersionDownload.Args
{
    public class StartDownloadArgs
    {
        public string DownloadUrl { get; } = string.Empty;
        public Guid ResourceId { get; } = Guid.Empty;
        public StartDownloadArgs(string downloadUrl, Guid resourceId)
        {
            DownloadUrl = downloadUrl;
            ResourceId = resourceId;
        }
    }
}

/*
 * Carries the URL and resource identifier for an update request; both are fixed once constructed.
 */
namespace ConferenceIntegration.Views.Events.VersionDownload.Args
{
    public class StartUpdateArgs
    {
        public string DownloadUrl { get; private set; }
        public Guid ResourceId { get; } = Guid.Empty;
        public StartUpdateArgs(string downloadUrl, Guid resourceId)
        {
            DownloadUrl = downloadUrl;
            ResourceId = resourceId;
        }
    }
}

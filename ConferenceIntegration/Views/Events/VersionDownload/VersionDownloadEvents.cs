/*
 * Relays download and update requests: callers invoke the two handler methods, which forward
 * sender and arguments to subscribers and do nothing when none are attached.
 */
using ConferenceIntegration.Views.Events.VersionDownload.Args;

namespace ConferenceIntegration.Views.Events.VersionDownload
{
    public class VersionDownloadEvents
    {
        public event EventHandler<StartDownloadArgs>? Download;
        public event EventHandler<StartUpdateArgs>? Update;
        public void HandlerStartDownload(object? sender, StartDownloadArgs args)
        {
            Download?.Invoke(sender, args);
        }
        public void HandlerStartUpdate(object? sender, StartUpdateArgs args)
        {
            Update?.Invoke(sender, args);
        }
    }
}

/*
 * Relays download notifications to subscribers. The integration component calls the Handler
 * methods, which raise the matching event when anyone is subscribed and do nothing otherwise.
 * Handlers run synchronously inside the download loop, so a slow handler delays the next read.
 */
using SelvaFen.Client.Components.Integration.Events.Args;

namespace SelvaFen.Client.Components.Integration.Events;

public class IntegrationComponentEvents
{
    public event EventHandler<DownloadProgressArgs> DownloadProgress;
    public event EventHandler<DownloadCompletedArgs> DownloadCompleted;

    public void HandlerDownloadProgress(object sender, DownloadProgressArgs args)
    {
        DownloadProgress?.Invoke(sender, args);
    }

    public void HandlerDownloadCompleted(object sender, DownloadCompletedArgs args)
    {
        DownloadCompleted?.Invoke(sender, args);
    }
}

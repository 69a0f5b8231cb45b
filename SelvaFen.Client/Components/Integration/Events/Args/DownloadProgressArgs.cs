/*
 * Snapshot of download progress. Percent runs from 0 to 100 with two decimals when the total size
 * is known. When the server sent no length, Percent is 0 and TotalBytes is also 0.
 */
namespace SelvaFen.Client.Components.Integration.Events.Args;

public class DownloadProgressArgs
{
    public ulong TotalBytes { get; private set; }
    public ulong TotalBytesDownloaded { get; private set; }
    public double Percent { get; private set; }
    
    public DownloadProgressArgs(ulong totalBytes, ulong totalBytesDownloaded, double percent)
    {
        TotalBytes = totalBytes;
        TotalBytesDownloaded = totalBytesDownloaded;
        Percent = percent;
    }
}

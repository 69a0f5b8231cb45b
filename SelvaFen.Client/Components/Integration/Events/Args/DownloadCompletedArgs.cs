/*
 * Carries the full path of the file that a finished download was written to.
 */
namespace SelvaFen.Client.Components.Integration.Events.Args;

public class DownloadCompletedArgs
{
    public string FilePath { get; private set; } = string.Empty;

    public DownloadCompletedArgs(string filePath)
    {
        FilePath = filePath;
    }
}

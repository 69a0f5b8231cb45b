namespace Common.Zipper.Events.Archiver.Args
{
    /// <summary>
    /// Path is the full path of the written zip file.
    /// </summary>
    public class ArchiveCreatedArgs
    {
        public ArchiveCreatedArgs(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}

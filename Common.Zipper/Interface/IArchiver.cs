using Common.Zipper.Events.Archiver;

namespace Common.Zipper.Interface
{
    /// <summary>
    /// The paths and the base name are set first; Run then packs the source folder in the
    /// background and raises ArchiveCreated with the archive's path.
    /// </summary>
    public interface IArchiver
    {
        ArchiverEvents Events { get; }
        void SetSourcePath(string path);
        void SetBaseName(string name);
        void SetDestinationPath(string path);
        void Run();
    }
}

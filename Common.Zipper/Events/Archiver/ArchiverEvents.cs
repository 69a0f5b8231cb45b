using System;
using Common.Zipper.Events.Archiver.Args;

namespace Common.Zipper.Events.Archiver
{
    /// <summary>
    /// Raised from the background task that wrote the archive, not from the caller's thread.
    /// </summary>
    public class ArchiverEvents
    {
        public event EventHandler<ArchiveCreatedArgs>? ArchiveCreated;

        internal void HandlerArchiveCreated(object sender, ArchiveCreatedArgs args)
        {
            ArchiveCreated?.Invoke(sender, args);
        }
    }
}

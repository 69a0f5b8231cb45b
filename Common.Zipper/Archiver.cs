using Common.Zipper.Events.Archiver;
using Common.Zipper.Events.Archiver.Args;
using Common.Zipper.Interface;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace Common.Zipper
{
    /// <summary>
    /// Packs every file under the source folder into "{baseName}_{timestamp}.zip" in the
    /// destination folder. Files are read with read/write sharing, so a log file that the logger
    /// still holds open is packed as well.
    /// </summary>
    public class Archiver : IArchiver
    {
        private readonly ILogger<Archiver>? logger;
        private string sourcePath = string.Empty;
        private string baseName = string.Empty;
        private string destinationPath = string.Empty;

        public ArchiverEvents Events { get; } = new();

        public Archiver(ILogger<Archiver>? logger = null)
        {
            this.logger = logger;
        }

        public void SetSourcePath(string path) => sourcePath = path;

        public void SetBaseName(string name) => baseName = name;

        public void SetDestinationPath(string path) => destinationPath = path;

        /// <summary>
        /// Returns at once; a failure in the background is only logged and raises no event.
        /// </summary>
        public void Run()
        {
            string source = sourcePath;
            string archivePath = Path.Combine(destinationPath, $"{baseName}_{DateTime.Now:yyyyMMdd_HHmmss_fff}.zip");
            _ = Task.Run(() =>
            {
                try
                {
                    // The file list is taken before the archive exists, so an archive written into
                    // the source folder does not pack itself.
                    var files = Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories).ToList();
                    using (ZipArchive archive = ZipFile.Open(archivePath, ZipArchiveMode.Create))
                    {
                        foreach (string file in files)
                        {
                            ZipArchiveEntry entry = archive.CreateEntry(Path.GetRelativePath(source, file).Replace(Path.DirectorySeparatorChar, '/'));
                            using FileStream input = new(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                            using Stream output = entry.Open();
                            input.CopyTo(output);
                        }
                    }
                    Events.HandlerArchiveCreated(this, new ArchiveCreatedArgs(archivePath));
                }
                catch (Exception ex)
                {
                    logger?.LogError(ex, nameof(Run));
                }
            });
        }
    }
}

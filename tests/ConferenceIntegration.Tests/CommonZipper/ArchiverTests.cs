/*
 * Builds the archiver from the service collection via AddZipper and points it at a temporary logs
 * folder. The folder holds one closed file and one still open for writing. The test runs the
 * archiver, waits for its ArchiveCreated event, and checks that the zip is in the destination
 * folder, carries the T_K_ prefix and holds both files with their exact content. The whole
 * temporary tree is removed afterwards whether the test passes or fails.
 */
using System.IO.Compression;
using Common.Zipper.Events.Archiver.Args;
using Common.Zipper.Extensions;
using Common.Zipper.Interface;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ConferenceIntegration.Tests.CommonZipper
{
    public class ArchiverTests
    {
        [Fact]
        public async Task Run_PacksEveryLogFile_AndReportsTheArchivePath()
        {
            string root = Directory.CreateTempSubdirectory("zipper").FullName;
            try
            {
                string logs = Directory.CreateDirectory(Path.Combine(root, "logs")).FullName;
                string destination = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
                File.WriteAllText(Path.Combine(logs, "2024-01-01.log"), "old day");
                // The current log file stays open for writing, as the logger keeps it.
                using FileStream current = new(Path.Combine(logs, "2024-01-02.log"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
                current.Write("today"u8);
                current.Flush();

                IArchiver archiver = new ServiceCollection().AddZipper().BuildServiceProvider().GetRequiredService<IArchiver>();
                // The event handler uses TrySetResult, so if ArchiveCreated is raised more than
                // once the later calls are ignored instead of throwing.
                var created = new TaskCompletionSource<ArchiveCreatedArgs>();
                archiver.Events.ArchiveCreated += (_, e) => created.TrySetResult(e);
                archiver.SetSourcePath(logs);
                archiver.SetBaseName("T_K");
                archiver.SetDestinationPath(destination);
                archiver.Run();

                // WaitAsync throws TimeoutException after 10 seconds, so a run that never reports
                // an archive fails the test instead of hanging it.
                ArchiveCreatedArgs args = await created.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal(destination, Path.GetDirectoryName(args.Path));
                Assert.StartsWith("T_K_", Path.GetFileName(args.Path));
                using ZipArchive zip = ZipFile.OpenRead(args.Path);
                // Entries are keyed by FullName, so the expected keys below require both files at
                // the root of the zip with no folder prefix.
                var entries = zip.Entries.ToDictionary(e => e.FullName, e => new StreamReader(e.Open()).ReadToEnd());
                // Dictionary equality also pins the count: an extra or missing entry fails, not
                // only wrong content.
                Assert.Equal(new Dictionary<string, string> { ["2024-01-01.log"] = "old day", ["2024-01-02.log"] = "today" }, entries);
            }
            finally
            {
                // The using declarations for the open log stream and the zip are scoped to the try
                // block, so both are disposed before this recursive delete runs.
                Directory.Delete(root, true);
            }
        }
    }
}

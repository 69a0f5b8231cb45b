/*
 * A fresh update server is started for each test and disposed by using, so no test sees another
 * test's runs, releases or downloads. Each test drives the client, then checks what arrived on the
 * server side through server.Repository or server.Mongo. The tests cover sign-in with an accepted
 * and a refused token, the release queries, the package download with its progress events, and the
 * settings and device log uploads.
 */
using SelvaFen.Client;
using SelvaFen.Client.Components.Integration.Events.Args;
using SelvaFen.Client.Models;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using StandIns;
using Xunit;

namespace ConferenceIntegration.Tests.SelvaFenClientComponents;

// The client as the app uses it (new SelvaFenClient + SetSettigs) against the update/log server
// stand-in; what the server stored is read back through the 003 repositories.
public class SelvaFenClientTests
{
    /// <summary>
    /// A fixed UTC time keeps Kind Utc, so the stored Timestamp can be compared for exact equality.
    /// </summary>
    private static readonly DateTime Morning = new(2023, 1, 16, 10, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// APP-TOKEN is the token the server accepts; Kid 12 and Rid 34 are the values the assertions
    /// below expect back on the stored run.
    /// </summary>
    private static async Task<SelvaFenClient> SignIn(UpdateServerStandIn server, string token = "APP-TOKEN")
    {
        var client = new SelvaFenClient();
        await client.SetSettigs(new ClientSettings { Token = token, Kid = 12, Rid = 34, BaseAddress = server.BaseAddress });
        return client;
    }

    [Fact]
    public async Task SignIn_RegistersTheEventRunAndAuthorisesLaterCalls()
    {
        using var server = new UpdateServerStandIn();
        server.Start();
        var client = await SignIn(server);

        var run = (await server.Repository.AppLogs.EventRun.GetByToken("APP-TOKEN")).Single();
        Assert.Equal((12, 34, System.Net.Dns.GetHostName()), (run.Kid, run.Rid, run.Hostname));
        Assert.NotNull(run.LocalIp);
        // An empty Items list shows the call was authorised and simply found no releases; a
        // refused call gives null instead, as the next test shows.
        Assert.Empty((await client.Integration.GetAllReleases()).Items!);
    }

    [Fact]
    public async Task SignIn_RefusedAppToken_RegistersNoRunAndIsRetriedByTheNextSettings()
    {
        using var server = new UpdateServerStandIn();
        server.Start();
        var client = await SignIn(server, "WRONG-TOKEN");

        Assert.Empty(await server.Repository.AppLogs.EventRun.GetAll());
        // After a refused token the release call returns null rather than throwing.
        Assert.Null(await client.Integration.GetAllReleases());

        // A second SetSettigs with the accepted token signs in again on the same client, so a
        // refused first attempt is not final.
        await client.SetSettigs(new ClientSettings { Token = "APP-TOKEN", Kid = 12, Rid = 34, BaseAddress = server.BaseAddress });
        Assert.Single(await server.Repository.AppLogs.EventRun.GetByToken("APP-TOKEN"));
        Assert.NotNull(await client.Integration.GetAllReleases());
    }

    [Fact]
    public async Task Releases_NewestAllAndById_WithAndWithoutChanges()
    {
        using var server = new UpdateServerStandIn();
        server.Start();
        var client = await SignIn(server);
        // Before any release is published, GetNewestRelease gives null.
        Assert.Null(await client.Integration.GetNewestRelease());

        int first = await server.PublishRelease("1.0.0", "app-1.0.0.zip", new byte[] { 1, 2, 3 }, "First release");
        int second = await server.PublishRelease("1.1.0", "app-1.1.0.zip", new byte[] { 4, 5 });

        var newest = await client.Integration.GetNewestRelease();
        // Size 2 is the length of the byte array { 4, 5 }; "Archive (.zip)" is the type name
        // expected for a .zip file.
        Assert.Equal(("1.1.0", second, "app-1.1.0.zip", 2ul, "Archive (.zip)"), (newest.Version, newest.Id, newest.File!.Name, newest.File.Size, newest.File.Type!.Name));
        // OrderBy removes any dependence on the server's order: "1.0.0" sorts before "1.1.0".
        Assert.Equal(new[] { "1.0.0", "1.1.0" }, (await client.Integration.GetAllReleases()).Items!.Select(x => x.Version).OrderBy(x => x));
        var withChanges = (await client.Integration.GetAllReleasesWithChanges()).Items!.ToList();
        Assert.Equal("First release", withChanges.Single(x => x.Id == first).Changes!.Single().Change);
        // A release published without change text has an empty Changes list, not null.
        Assert.Empty(withChanges.Single(x => x.Id == second).Changes!);
        Assert.Equal("app-1.0.0.zip", (await client.Integration.GetReleaseById(first)).File!.Name);
        // second + 1 is treated as an id no release has; an unknown id gives null.
        Assert.Null(await client.Integration.GetReleaseById(second + 1));
    }

    [Fact]
    public async Task DownloadIntegration_ReportsProgressAndCompletion_AndSetDownloadIsRecorded()
    {
        using var server = new UpdateServerStandIn();
        server.Start();
        var client = await SignIn(server);
        // The package is 1 << 20 = 1,048,576 bytes, and seed 5 makes its content the same on every
        // run.
        var package = new byte[1 << 20];
        new Random(5).NextBytes(package);
        int release = await server.PublishRelease("2.0.0", "app-2.0.0.zip", package);
        var newest = await client.Integration.GetNewestRelease();
        var progress = new List<DownloadProgressArgs>();
        string? completed = null;
        client.Integration.Events.DownloadProgress += (_, e) => progress.Add(e);
        client.Integration.Events.DownloadCompleted += (_, e) => completed = e.FilePath;
        var folder = Directory.CreateTempSubdirectory("selvafen-client-").FullName;
        try
        {
            await client.Integration.DownloadIntegration(newest.File!.RelativePath!, folder);

            // At least one event on the way (every 100 reads of up to 8 KB), one at the end.
            Assert.Equal((1ul << 20, 1ul << 20, 100.0), (progress[^1].TotalBytes, progress[^1].TotalBytesDownloaded, progress[^1].Percent));
            // 100 reads of 8,192 bytes come to 819,200 bytes, which is below 1,048,576, so the
            // first event falls strictly between 1 and one byte short of the total.
            Assert.InRange(progress[0].TotalBytesDownloaded, 1ul, (1ul << 20) - 1);
            Assert.Equal(folder, Path.GetDirectoryName(completed));
            Assert.Equal(package, await File.ReadAllBytesAsync(completed!));
        }
        finally
        {
            Directory.Delete(folder, true);
        }

        // SetDownload needs only the file id, so it still works after the downloaded folder was
        // deleted above.
        await client.Resource.SetDownload(newest.File.Id!.Value);
        var download = (await server.Repository.Integration.GetDownloadsByRelease(release)).Single();
        Assert.Equal(("127.0.0.1", "Application"), (download.IPAddress, download.Type!.Name));
    }

    [Fact]
    public async Task SendSettingsAndSendDeviceLog_AreStoredUnderTheEventRun()
    {
        using var server = new UpdateServerStandIn();
        server.Start();
        var client = await SignIn(server);
        var run = (await server.Repository.AppLogs.EventRun.GetByToken("APP-TOKEN")).Single().Id;

        // Both uploads report success as true; a false result would fail the test here.
        Assert.True(await client.AppLogs.SendSettings(new SettingsCollectionRequest { AppVersion = "1.2.3", Kid = 12, Rid = 34, Timestamp = Morning, Token = "APP-TOKEN", Setting = "{\"camera\":1}" }));
        Assert.True(await client.AppLogs.SendDeviceLog(new DeviceCollectionItemCreateRequest { Token = "APP-TOKEN", Kid = 12, Rid = 34, Timestamp = Morning, Type = "Device", Entry = "Connected" }));

        var settings = await server.Repository.AppLogs.SettingsRepository.GetNewestByEventRun(run);
        Assert.Equal(("{\"camera\":1}", "1.2.3", Morning), (settings.Setting, settings.AppVersion, settings.Timestamp));
        Assert.Equal(("Device", "Connected"), (await server.Repository.AppLogs.DeviceCollectionRepository.GetAllByEventId(run)).Select(x => (x.Type, x.Entry)).Single());
        // The collection name is "EventRun" followed by the run id, e.g. "EventRun7" for run 7. Of
        // the two items sent, exactly one document ends up in that collection.
        Assert.Single(server.Mongo.Documents(UpdateServerStandIn.Database, "EventRun" + run));
    }
}

// Uses 003's data access layer of the update/log server as a host would: a TelmelorContext on SQLite
// (schema and seeds from the model) and the MongoDB app-log collections, through
// new Repository(context, mongoConfig). It registers a file, publishes a release with it, records a
// download, opens an event run, stores a settings snapshot and a handshake log, and prints what it
// reads back.
// Usage: dotnet run --project examples -- dataaccesslayer <mongodb connection string> [sqlite file]
// Against the stand-in: dotnet run --project stubs/StandIns -- mongodb 27017
//                       dotnet run --project examples -- dataaccesslayer "mongodb://127.0.0.1:27017/?directConnection=true"
using System.Net;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Repositories;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace Examples;

public static class DataAccessLayerExample
{
    /// <summary>
    /// Program passes only the arguments after the example name, so args[0] here is the MongoDB
    /// connection string.
    /// </summary>
    public static async Task<int> Run(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: dataaccesslayer <mongodb connection string> [sqlite file]");
            return 1;
        }
        // An in-memory SQLite database lives only as long as its open connection, so the
        // connection is opened here and handed to the context. A file argument keeps the data
        // between runs.
        using var connection = new SqliteConnection(args.Length > 1 ? $"Data Source={args[1]}" : "Data Source=:memory:");
        connection.Open();
        using var context = new TelmelorContext(new DbContextOptionsBuilder<TelmelorContext>().UseSqlite(connection).Options);
        // On a file that already holds the schema, EnsureCreated leaves it as it is.
        context.Database.EnsureCreated();
        var mongo = new MongoDBConfig
        {
            SettingsCollection = new MongoDBCollectionConfig { ConnectionString = args[0], DatabaseName = "applogs", CollectionName = "settings" }
        };
        IRepository repository = new Repository(context, mongo);

        var archive = await repository.ResourceType.GetByName("Archive (.zip)");
        // The version comes from the release count: with two releases stored it is "1.0.2", so
        // repeated runs against the same SQLite file get fresh versions and file names.
        var version = $"1.0.{await repository.Integration.GetReleasesCount()}";
        var file = await repository.Resource.Add(new AddResourceRequest
        {
            Name = $"app-{version}.zip", Description = "Application package", AbsolutePath = $"/srv/releases/app-{version}.zip",
            RelativePath = $"releases/app-{version}.zip", Checksum = "sha256:0123abcd", Size = 1024, TypeID = archive!.Id
        });
        // The returned release id ties the file, the change note and the publication status to
        // this release.
        var releaseId = await repository.Integration.AddRelease(new AddIntegrationReleaseRequest { Version = version });
        await repository.Integration.AssignFileToRelease(releaseId, file!.Id.ToString()!);
        await repository.Integration.AddChange(new AddIntegrationChangeRequest { IntegrationID = releaseId, Change = "First published build" });
        // Single throws unless exactly one publication status is named "Published".
        var published = (await repository.Integration.GetIntegrationPublicationsStatus()).Single(x => x.Name == "Published");
        await repository.Integration.UpdateIntegrationReleasePublication(new UpdateReleasePublicationRequest { ReleaseID = releaseId, PublicationID = published.Id!.Value });

        var newest = await repository.Integration.GetNewestRelease();
        Console.WriteLine($"newest published release {newest.Version}: {newest.File!.Name}, {newest.File.Size} bytes, {newest.File.Type!.Name}");
        var application = await repository.Integration.GetDownloadTypeIdByName("Application");
        var download = await repository.Integration.AddDownloadItem(new AddIntegrationDownloadRequest { IntegrationReleaseId = releaseId, DownloadTypeId = application!.Value, IPAddress = IPAddress.Loopback, AccessToken = "APP-TOKEN" });
        Console.WriteLine($"download recorded: {download!.Type!.Name} from {download.IPAddress}");

        // Kid 12, Rid 34 and the token are reused in the MongoDB documents below, so those
        // documents match this run.
        var run = await repository.AppLogs.EventRun.Create(new EventRunRequestCreated { Kid = 12, Rid = 34, Token = "APP-TOKEN", LocalIp = "127.0.0.1", Hostname = Environment.MachineName });
        // The snapshot is stored under run.Id, and Setting is a JSON text escaped into the string.
        await repository.AppLogs.SettingsRepository.Create(run.Id, new SettingsCollectionRequest { AppVersion = newest.Version, Kid = 12, Rid = 34, Timestamp = DateTime.UtcNow, Token = "APP-TOKEN", Setting = "{\"Language\":\"en\"}" });
        // The newest settings document for this run is the one just created above.
        var snapshot = await repository.AppLogs.SettingsRepository.GetNewestByEventRun(run.Id);
        Console.WriteLine($"event run {run.Id} ({run.Hostname}): newest settings {snapshot.Setting}, document {snapshot.Id}");
        await repository.AppLogs.DeviceCollectionRepository.Create(run.Id, new DeviceCollectionItemCreateRequest { Token = "APP-TOKEN", Kid = 12, Rid = 34, Timestamp = DateTime.UtcNow, Type = "Handshake", Entry = "central unit answered" });
        // The entry was written with Type "Handshake" and is read back for the same run id.
        foreach (var handshake in await repository.AppLogs.DeviceCollectionRepository.GetHandShakeByEventId(run.Id))
        {
            Console.WriteLine($"handshake {handshake.Timestamp:u}: {handshake.Entry}");
        }
        // Repository exceptions are not caught here, so any failure ends the run instead of
        // reaching this return.
        return 0;
    }
}

// Stands in for the update/log server that the update client (005) talks to: its HTTP API over the
// data access layer (003) on SQLite and the MongoDB stand-in. Sign-in (POST api/Auth/AppAuth)
// takes the accepted app token and gives a bearer token, which every other endpoint requires:
// event run, endpoint list, settings snapshot, device log, newest/all/by-id releases, the package
// files under files/ and marking a package downloaded. PublishRelease stores a package file and
// registers its resource, release, changes and "Published" publication through the repositories.
using System.Security.Cryptography;
using System.Text.Json;
using Common.Exceptions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Auth;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Auth;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Repositories;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace StandIns;

public sealed class UpdateServerStandIn : IStandIn
{
    public const string Database = "applogs";
    public const string SettingsCollection = "settings";

    // One sign-in: the app that signed in and the event run it registered.
    sealed class Session
    {
        public required AppAuthRequest App { get; init; }
        public Guid? EventRunId { get; set; }
    }

    readonly int _requestedPort;
    readonly string _appToken;
    readonly SqliteConnection _sqlite;
    readonly bool _ownsSqlite;
    readonly bool _ownsMongo;
    readonly string _files = Path.Combine(Path.GetTempPath(), "updateserver-" + Guid.NewGuid().ToString("N"));
    // The context is not thread-safe: requests and PublishRelease take turns.
    readonly SemaphoreSlim _lock = new(1, 1);
    readonly Dictionary<string, Session> _sessions = new();
    WebApplication? _app;
    TelmelorContext? _context;

    /// <summary>
    /// Without a connection it keeps its own in-memory SQLite; without a Mongo stand-in it starts
    /// its own (a passed one must be started already).
    /// </summary>
    public UpdateServerStandIn(int port = 0, string appToken = "APP-TOKEN", SqliteConnection? sqlite = null, MongoStandIn? mongo = null)
    {
        _requestedPort = port;
        _appToken = appToken;
        _ownsSqlite = sqlite is null;
        _sqlite = sqlite ?? new SqliteConnection("Data Source=:memory:");
        _ownsMongo = mongo is null;
        Mongo = mongo ?? new MongoStandIn(0);
    }

    public int Port { get; private set; }
    public string BaseAddress => $"http://127.0.0.1:{Port}/";
    public MongoStandIn Mongo { get; }
    public IRepository Repository { get; private set; } = null!;

    public void Start()
    {
        if (_sqlite.State != System.Data.ConnectionState.Open) _sqlite.Open();
        _context = new TelmelorContext(new DbContextOptionsBuilder<TelmelorContext>().UseSqlite(_sqlite).Options);
        _context.Database.EnsureCreated();
        if (_ownsMongo) Mongo.Start();
        Repository = new Repository(_context, new MongoDBConfig
        {
            SettingsCollection = new MongoDBCollectionConfig { ConnectionString = Mongo.ConnectionString, DatabaseName = Database, CollectionName = SettingsCollection }
        });
        Directory.CreateDirectory(_files);

        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{_requestedPort}");
        _app = builder.Build();
        _app.MapPost("/api/Auth/AppAuth", (Func<HttpContext, Task<IResult>>)SignIn);
        Map("GET", "/api/Endpoints/GetAll", (_, _) => Task.FromResult(Json(((IEndpointRouteBuilder)_app).DataSources
            .SelectMany(x => x.Endpoints).OfType<RouteEndpoint>().Select(x => x.RoutePattern.RawText))));
        Map("POST", "/api/event-run/create", async (context, session) =>
        {
            var run = await Repository.AppLogs.EventRun.Create((await context.Request.ReadFromJsonAsync<EventRunRequestCreated>())!);
            session.EventRunId = run.Id;
            return Json(run);
        });
        Map("POST", "/api/app-logs/settings/event-run/{eventRunId:guid}", async (context, _) =>
        {
            var eventRunId = Guid.Parse((string)context.Request.RouteValues["eventRunId"]!);
            if (!await Repository.AppLogs.EventRun.Exist(eventRunId)) return Results.NotFound();
            return Json(await Repository.AppLogs.SettingsRepository.Create(eventRunId, (await context.Request.ReadFromJsonAsync<SettingsCollectionRequest>())!));
        });
        // The device log goes to the event run registered under the caller's sign-in.
        Map("POST", "/AppLogs/TestMongoCreate", async (context, session) =>
        {
            if (session.EventRunId is not Guid eventRunId) return Results.BadRequest();
            return Json(await Repository.AppLogs.DeviceCollectionRepository.Create(eventRunId, (await context.Request.ReadFromJsonAsync<DeviceCollectionItemCreateRequest>())!));
        });
        Map("GET", "/api/Integration/GetNewestRelease", async (_, _) =>
        {
            try { return Json(await Repository.Integration.GetNewestRelease()); }
            // No published release.
            catch (InvalidOperationException) { return Results.NotFound(); }
        });
        Map("GET", "/api/Integration/GetAllReleases", async (_, _) => Json(await Repository.Integration.GetAllReleases()));
        Map("GET", "/api/Integration/GetAllReleasesWithChanges", async (_, _) => Json(await Repository.Integration.GetAllReleasesWithChanges()));
        Map("GET", "/api/Integration/GetReleaseById/{id:int}", async (context, _) =>
            Json(await Repository.Integration.GetReleaseById(int.Parse((string)context.Request.RouteValues["id"]!))));
        Map("GET", "/files/{**path}", async (context, _) =>
        {
            var file = (await Repository.Resource.GetAll()).FirstOrDefault(x => x.RelativePath == "files/" + context.Request.RouteValues["path"]);
            if (file?.AbsolutePath is null || !File.Exists(file.AbsolutePath)) return Results.NotFound();
            return Results.File(file.AbsolutePath, "application/zip", file.Name);
        });
        // Records an "Application" download of the release that holds the resource, with the
        // caller's address and app token.
        Map("PUT", "/api/Resource/SetAppDownload/{id:guid}", async (context, session) =>
        {
            int release = await Repository.Integration.GetReleaseByFileId((string)context.Request.RouteValues["id"]!);
            if (release == -1) return Results.NotFound();
            var download = await Repository.Integration.AddDownloadItem(new AddIntegrationDownloadRequest
            {
                IntegrationReleaseId = release,
                DownloadTypeId = (await Repository.Integration.GetDownloadTypeIdByName("Application"))!.Value,
                IPAddress = context.Connection.RemoteIpAddress,
                AccessToken = session.App.Token
            });
            return download is null ? Results.NotFound() : Json(download);
        });
        _app.StartAsync().GetAwaiter().GetResult();
        Port = new Uri(_app.Urls.First()).Port;
    }

    /// <summary>
    /// Stores the package under files/, registers it as an "Archive (.zip)" resource, adds the
    /// release with its changes, links the file and publishes the release. Returns the release id.
    /// </summary>
    public async Task<int> PublishRelease(string version, string fileName, byte[] package, params string[] changes)
    {
        await _lock.WaitAsync();
        try
        {
            string folder = Guid.NewGuid().ToString("N");
            string path = Path.Combine(_files, folder + "-" + fileName);
            await File.WriteAllBytesAsync(path, package);
            var type = await Repository.ResourceType.GetByName("Archive (.zip)");
            var file = await Repository.Resource.Add(new AddResourceRequest
            {
                Name = fileName,
                Description = version,
                AbsolutePath = path,
                RelativePath = $"files/{folder}/{fileName}",
                Checksum = "sha256:" + Convert.ToHexStringLower(SHA256.HashData(package)),
                Size = (ulong)package.Length,
                TypeID = type?.Id
            });
            int release = await Repository.Integration.AddRelease(new AddIntegrationReleaseRequest { Version = version });
            await Repository.Integration.AssignFileToRelease(release, file!.Id.ToString()!);
            foreach (var change in changes)
                await Repository.Integration.AddChange(new AddIntegrationChangeRequest { IntegrationID = release, Change = change });
            var published = (await Repository.Integration.GetIntegrationPublicationsStatus()).Single(x => x.Name == "Published");
            await Repository.Integration.UpdateIntegrationReleasePublication(new UpdateReleasePublicationRequest { ReleaseID = release, PublicationID = published.Id!.Value });
            return release;
        }
        finally
        {
            _lock.Release();
        }
    }

    public void Dispose()
    {
        _app?.StopAsync().GetAwaiter().GetResult();
        _app?.DisposeAsync().AsTask().GetAwaiter().GetResult();
        _context?.Dispose();
        if (_ownsSqlite) _sqlite.Dispose();
        if (_ownsMongo) Mongo.Dispose();
        if (Directory.Exists(_files)) Directory.Delete(_files, true);
    }

    async Task<IResult> SignIn(HttpContext context)
    {
        var request = await context.Request.ReadFromJsonAsync<AppAuthRequest>();
        if (request is null || request.Token != _appToken) return Results.Unauthorized();
        string bearer = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(32));
        lock (_sessions) _sessions[bearer] = new Session { App = request };
        return Json(new AppAuthResponse { Token = bearer });
    }

    // An endpoint that needs the bearer token of a sign-in; handlers run one at a time.
    void Map(string method, string pattern, Func<HttpContext, Session, Task<IResult>> handler)
    {
        _app!.MapMethods(pattern, new[] { method }, async (HttpContext context) =>
        {
            string header = context.Request.Headers.Authorization.ToString();
            Session? session = null;
            if (header.StartsWith("Bearer "))
                lock (_sessions) _sessions.TryGetValue(header["Bearer ".Length..], out session);
            if (session is null) return Results.Unauthorized();
            await _lock.WaitAsync();
            try { return await handler(context, session); }
            catch (ItemNotExistException) { return Results.NotFound(); }
            finally { _lock.Release(); }
        });
    }

    // Serialised here, while the context is held: some repository results are deferred queries.
    static IResult Json(object value) =>
        Results.Text(JsonSerializer.Serialize(value, value.GetType(), JsonSerializerOptions.Web), "application/json");
}

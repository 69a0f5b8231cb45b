/*
 * Exercises the app-log repositories against an in-memory SQLite context and a MongoDB server that
 * DataAccessLayerHarness starts fresh for each test. Settings snapshots go to the configured
 * settings collection. The tests check lookups by event run and by token, including newest-first
 * selection, and the index on Token. Event runs get full create, find, update and delete coverage.
 * Device log entries are written to one collection per event run and are read back by run, by
 * token and as handshakes.
 */
using Common.Exceptions;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using Xunit;

namespace ConferenceIntegration.Tests.SelvaFenDataAccessLayer;

public class AppLogsRepositoryTests
{
    /// <summary>
    /// Fixed UTC instant, so stored timestamps compare exactly on read-back, as the tuple check of
    /// Timestamp relies on.
    /// </summary>
    private static readonly DateTime Morning = new(2023, 1, 16, 10, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Every snapshot shares AppVersion, Kid and Rid. Only token, time and setting vary between the
    /// three stored documents.
    /// </summary>
    private static SettingsCollectionRequest Snapshot(string token, DateTime timestamp, string setting) =>
        new() { AppVersion = "1.2.3", Kid = 12, Rid = 34, Timestamp = timestamp, Token = token, Setting = setting };

    [Fact]
    public async Task SettingsSnapshots_StoreAndNewestByEventRunAndByToken()
    {
        using var dal = new DataAccessLayerHarness();
        var settings = dal.Repository.AppLogs.SettingsRepository;
        var run = Guid.NewGuid();
        // Stored oldest first, so only the sort finds the newest.
        var older = await settings.Create(run, Snapshot("APP-TOKEN", Morning, "{\"camera\":1}"));
        var newer = await settings.Create(run, Snapshot("APP-TOKEN", Morning.AddHours(1), "{\"camera\":2}"));
        // Different run and token, two hours later: the newest overall, so it must not win either
        // newest-by lookup.
        await settings.Create(Guid.NewGuid(), Snapshot("OTHER-TOKEN", Morning.AddHours(2), "{}"));

        // Newest is chosen by Timestamp within the run. The one-hour-later snapshot beats the
        // older one, while the two-hour one belongs to another run.
        Assert.Equal(newer.Id, (await settings.GetNewestByEventRun(run)).Id);
        Assert.Equal(newer.Id, (await settings.GetNewestByToken("APP-TOKEN")).Id);
        Assert.Equal(2, (await settings.GetByEventRun(run)).Count());
        Assert.Equal(2, (await settings.GetByToken("APP-TOKEN")).Count());
        Assert.Equal(3, (await settings.GetAll()).Count());
        // Reads the first, older snapshot by its id. This shows the sort in the newest lookups
        // didn't overwrite it.
        var read = await settings.GetById(older.Id!);
        Assert.Equal(("{\"camera\":1}", run, Morning, "1.2.3"), (read.Setting, read.EventRunId, read.Timestamp, read.AppVersion));
        // An unknown run makes the newest lookup throw ArgumentNullException rather than return
        // null. The unknown token below behaves the same.
        await Assert.ThrowsAsync<ArgumentNullException>(() => settings.GetNewestByEventRun(Guid.NewGuid()));
        await Assert.ThrowsAsync<ArgumentNullException>(() => settings.GetNewestByToken("NO-TOKEN"));
        // Token_1 is MongoDB's default name for an ascending single-field index on Token, so the
        // repository must have created it.
        Assert.Contains(dal.Mongo.Indexes(DataAccessLayerHarness.Database, DataAccessLayerHarness.SettingsCollection), x => x["name"] == "Token_1");
    }

    [Fact]
    public async Task EventRuns_CreateFindUpdateDelete()
    {
        using var dal = new DataAccessLayerHarness();
        var runs = dal.Repository.AppLogs.EventRun;
        // Two runs share Kid 12 but differ in Rid and token, so each lookup below must pick
        // exactly one.
        var created = await runs.Create(new EventRunRequestCreated { Kid = 12, Rid = 34, Token = "APP-TOKEN", LocalIp = "127.0.0.1", Hostname = "vm" });
        var other = await runs.Create(new EventRunRequestCreated { Kid = 12, Rid = 35, Token = "OTHER-TOKEN", LocalIp = "127.0.0.1", Hostname = "vm2" });
        Assert.Equal(("127.0.0.1", "vm"), ((await runs.GetById(created.Id)).LocalIp, (await runs.GetById(created.Id)).Hostname));
        Assert.Equal(created.Id, (await runs.GetByToken("APP-TOKEN")).Single().Id);
        Assert.Equal(created.Id, (await runs.GetByKidRid(12, 34)).Single().Id);
        Assert.True(await runs.Exist(12, 35));

        // The update carries only Id, Name and Description; the location fields checked above are
        // not part of it.
        await runs.Update(new EventRunRequestUpdate { Id = created.Id, Name = "Session", Description = "Morning session" });
        Assert.Equal(("Session", "Morning session"), ((await runs.GetById(created.Id)).Name, (await runs.GetById(created.Id)).Description));

        // Delete is by token and returns true when a run was removed. Both Exist overloads, by id
        // and by token, then report false.
        Assert.True(await runs.Delete("APP-TOKEN"));
        Assert.False(await runs.Exist(created.Id));
        Assert.False(await runs.Exist("APP-TOKEN"));
        Assert.Equal(other.Id, (await runs.GetAll()).Single().Id);
        // A second delete of the same token returns false instead of throwing. GetById, by
        // contrast, throws ItemNotExistException.
        Assert.False(await runs.Delete("APP-TOKEN"));
        await Assert.ThrowsAsync<ItemNotExistException>(() => runs.GetById(created.Id));
    }

    [Fact]
    public async Task DeviceLogs_StoredPerEventRunAndFoundByRunTokenAndHandshake()
    {
        using var dal = new DataAccessLayerHarness();
        var devices = dal.Repository.AppLogs.DeviceCollectionRepository;
        var run = Guid.NewGuid();
        var laterRun = Guid.NewGuid();
        // Local factory: every entry shares token, Kid, Rid and time; only Type and Entry vary.
        DeviceCollectionItemCreateRequest Log(string type, string entry) => new() { Token = "APP-TOKEN", Kid = 12, Rid = 34, Timestamp = Morning, Type = type, Entry = entry };
        var connected = await devices.Create(run, Log("Device", "Connected"));
        await devices.Create(run, Log("Handshake", "first"));
        await devices.Create(laterRun, Log("Handshake", "second"));

        // Entries live in a collection named "EventRun" followed by the run's Guid. The laterRun
        // entry lands elsewhere, so this one holds two.
        Assert.Equal(2, dal.Mongo.Documents(DataAccessLayerHarness.Database, "EventRun" + run).Count);
        Assert.Equal(new[] { "Connected", "first" }, (await devices.GetAllByEventId(run)).Select(x => x.Entry).OrderBy(x => x));
        // GetAllAsync spans every run's collection: two entries under run plus one under laterRun.
        Assert.Equal(3, (await devices.GetAllAsync()).Count());
        Assert.Equal("first", (await devices.GetHandShakeByEventId(run)).Single().Entry);
        // Handshakes by token cross runs: one from each collection.
        Assert.Equal(new[] { "first", "second" }, (await devices.GetHanshakesByToken("APP-TOKEN")).Select(x => x.Entry).OrderBy(x => x));
        // An unknown token yields an empty result rather than an exception.
        Assert.Empty(await devices.GetHanshakesByToken("OTHER-TOKEN"));

        // The request names no Type. The returned item still has "Device", so only the given
        // fields change.
        var updated = await devices.Update(new DeviceCollectionItemUpdateRequest { Id = connected.Id!, EventRunId = run, Entry = "Disconnected" });
        Assert.Equal(("Disconnected", "Device"), (updated.Entry, updated.Type));
        Assert.Equal("Disconnected", (await devices.GetAllByEventId(run)).Single(x => x.Id == connected.Id).Entry);
    }
}

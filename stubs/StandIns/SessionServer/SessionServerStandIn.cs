// Stands in for the session server's REST part that ralreRo.Rest.Client (004) calls: form POSTs to
// <base>/getkid.asp, getrid.asp (the room, Rid), getmics.asp, getcams.asp, discuss_new.asp, getdiscussion.asp,
// enablefirstinqueue.asp, presence.asp, getpresence_ralrero.asp and sendvote.asp, under any path
// prefix (the app's base looks like http://127.0.0.1:<port>/xml/v3/). It keeps the state a test sets
// up (users, microphones, chairmen, NFC cards, camera presets) and the state the requests change
// (speaker queue, presence, votes), answers `ok`, a number or JSON as the client expects, and
// `error` for a wrong `kod` or `id` or a request it cannot carry out. The class is partial: another
// file may add endpoints (e.g. a WebSocket push channel) through MapMoreEndpoints, and
// QueueChanged tells of every change to the speaker queue.
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace StandIns;

/// <summary>A participant; <see cref="MicId"/> is the seat microphone, <see cref="Nfc"/> the card.</summary>
public sealed record SessionUser(int Uid, string FirstName, string LastName, bool Voting = true, int? MicId = null, string? Nfc = null)
{
    public string FullName => $"{FirstName} {LastName}";
}

public sealed record SessionMicrophone(int MicId, string Model, bool Nfc = false, bool Voting = true, bool Chairman = false);

/// <summary>A camera preset: bound to a user (Uid), to a microphone (MicId), or to neither.</summary>
public sealed record SessionCameraPreset(string Ip, int PresetNumber, string PresetName, int? Overlay = null, int? Uid = null, int? MicId = null);

/// <summary>A speaker-queue entry; Type is the `typ` the client sent, Active means holding the floor.</summary>
public sealed record SessionQueueEntry(int Uid, int Type, bool Active);

public sealed record SessionRequest(string Endpoint, IReadOnlyDictionary<string, string> Form);

public enum SessionQueueChange { Joined, TypeChanged, Left, GivenFloor }

public sealed class SessionQueueChangedArgs : EventArgs
{
    public SessionQueueChangedArgs(int uid, SessionQueueChange change, int type)
    {
        Uid = uid;
        Change = change;
        Type = type;
    }

    public int Uid { get; }
    public SessionQueueChange Change { get; }
    public int Type { get; }
}

public partial class SessionServerStandIn : IStandIn
{
    /// <summary>`typ` of discuss_new.asp that withdraws from the queue; 2..4 join it with that type.</summary>
    public const int Withdraw = 1;

    private static readonly JsonSerializerOptions Json = new() { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

    private readonly int _requestedPort;
    private readonly object _lock = new();
    private readonly List<SessionRequest> _received = new();
    private readonly List<SessionQueueEntry> _queue = new();
    private readonly Dictionary<int, int> _presence = new();          // uid -> seat
    private readonly Dictionary<(int VoteId, int Uid), int> _votes = new();
    private WebApplication? _app;

    public SessionServerStandIn(int port = 0, string code = "TESTCODE", int kid = 7)
    {
        _requestedPort = port;
        Code = code;
        Kid = kid;
    }

    /// <summary>A small session for running by hand: three seats, the third a chairman's, and a hall camera.</summary>
    public static SessionServerStandIn WithSampleSession(int port, string code = "TESTCODE")
    {
        var server = new SessionServerStandIn(port, code);
        server.Users.AddRange(new[]
        {
            new SessionUser(10, "Anna", "Nowak", MicId: 1), new SessionUser(11, "Jan", "Kowalski", MicId: 2),
            new SessionUser(12, "Ewa", "Wiśniewska", MicId: 3),
        });
        server.Microphones.AddRange(new[]
        {
            new SessionMicrophone(1, "VIS-DED-T"), new SessionMicrophone(2, "VIS-DED-T"), new SessionMicrophone(3, "VIS-DCD-T", Chairman: true),
        });
        server.Chairmen.Add(12);
        server.CameraPresets.Add(new SessionCameraPreset("127.0.0.1", 1, "Hall", Overlay: 1));
        return server;
    }

    public int Port { get; private set; }

    /// <summary>The base address the client is given, in the app's shape.</summary>
    public string BaseAddress => $"http://127.0.0.1:{Port}/xml/v3/";

    /// <summary>The access code (`kod`) the server accepts; may be changed while running.</summary>
    public string Code { get; set; }

    /// <summary>The kid getkid.asp hands out and every other call must send as `id`.</summary>
    public int Kid { get; set; }

    public List<SessionUser> Users { get; } = new();
    public List<SessionMicrophone> Microphones { get; } = new();
    public List<int> Chairmen { get; } = new();
    public List<SessionCameraPreset> CameraPresets { get; } = new();

    /// <summary>Raised (on the request's thread) for every change to the speaker queue.</summary>
    public event EventHandler<SessionQueueChangedArgs>? QueueChanged;

    public IReadOnlyList<SessionRequest> Received
    {
        get { lock (_lock) return _received.ToList(); }
    }

    public IReadOnlyList<SessionQueueEntry> Queue
    {
        get { lock (_lock) return _queue.ToList(); }
    }

    /// <summary>Present users and the seat each reported from.</summary>
    public IReadOnlyDictionary<int, int> Presence
    {
        get { lock (_lock) return new Dictionary<int, int>(_presence); }
    }

    /// <summary>Answers (`typ`) recorded per vote (`gid`) and user; a later vote replaces an earlier one.</summary>
    public IReadOnlyDictionary<(int VoteId, int Uid), int> Votes
    {
        get { lock (_lock) return new Dictionary<(int, int), int>(_votes); }
    }

    public void Start()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{_requestedPort}");
        builder.Logging.ClearProviders();
        _app = builder.Build();
        MapMoreEndpoints(_app);
        _app.MapPost("/{**path}", HandleAsync);
        _app.StartAsync().GetAwaiter().GetResult();
        Port = new Uri(_app.Urls.First()).Port;
    }

    /// <summary>Another part of this class may map more endpoints (or middleware) here.</summary>
    partial void MapMoreEndpoints(WebApplication app);

    public void Dispose()
    {
        _app?.StopAsync().GetAwaiter().GetResult();
        _app?.DisposeAsync().AsTask().GetAwaiter().GetResult();
        _app = null;
    }

    private async Task HandleAsync(HttpContext context)
    {
        string endpoint = context.Request.Path.Value!.Split('/').Last();
        var form = context.Request.HasFormContentType
            ? (await context.Request.ReadFormAsync()).ToDictionary(f => f.Key, f => f.Value.ToString())
            : new Dictionary<string, string>();
        List<SessionQueueChangedArgs> changes = new();
        string? answer;
        lock (_lock)
        {
            _received.Add(new SessionRequest(endpoint, form));
            answer = Answer(endpoint, form, changes);
        }
        foreach (var change in changes)
            QueueChanged?.Invoke(this, change);

        if (answer is null)
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            return;
        }
        context.Response.ContentType = "text/plain; charset=utf-8";
        await context.Response.WriteAsync(answer);
    }

    /// <summary>The reply to one call, or null (404) for an unknown endpoint. Runs under the lock.</summary>
    private string? Answer(string endpoint, Dictionary<string, string> form, List<SessionQueueChangedArgs> changes)
    {
        bool codeOk = form.GetValueOrDefault("kod") == Code;
        if (endpoint == "getkid.asp")
            return codeOk ? Kid.ToString() : "error";
        if (endpoint == "getrid.asp")
            return codeOk ? Rid.ToString() : "error";
        if (!codeOk || form.GetValueOrDefault("id") != Kid.ToString())
            return "error";

        return endpoint switch
        {
            "getmics.asp" => GetMics(),
            "getcams.asp" => GetCams(),
            "discuss_new.asp" => SetDiscussion(Int(form, "uid"), Int(form, "typ"), changes),
            "getdiscussion.asp" => GetDiscussion(),
            "enablefirstinqueue.asp" => EnableFirstInQueue(changes),
            "presence.asp" => SetPresence(Int(form, "uid"), Int(form, "typ"), Int(form, "seat")),
            "getpresence_ralrero.asp" => JsonSerializer.Serialize(_presence.Keys.Order()),
            "sendvote.asp" => SendVote(Int(form, "uid"), Int(form, "gid"), Int(form, "typ")),
            _ => null
        };
    }

    private static int? Int(Dictionary<string, string> form, string key) =>
        int.TryParse(form.GetValueOrDefault(key), out int value) ? value : null;

    private SessionUser? User(int? uid) => Users.FirstOrDefault(u => u.Uid == uid);

    private string GetMics() => JsonSerializer.Serialize(new
    {
        list = Users.Where(u => u.MicId.HasValue).Select(u => new { micid = u.MicId, uid = u.Uid, user = u.FullName }),
        nfc = Users.Where(u => u.Nfc != null).Select(u => new { uid = u.Uid, user = u.FullName, micid = u.MicId, nfc = u.Nfc }),
        microphones = Microphones.Select(m => new { micid = m.MicId, model = m.Model, nfc = m.Nfc, voting = m.Voting, chairman = m.Chairman }),
        users = Users.Select(u => new { uid = u.Uid, user = u.FullName, voting = u.Voting }),
        chairmen = Chairmen,
    }, Json);

    private string GetCams() => JsonSerializer.Serialize(new
    {
        cams = CameraPresets.Where(c => c.Uid == null && c.MicId == null)
            .Select(c => new { ip = c.Ip, overlay = c.Overlay, preset_number = c.PresetNumber, preset_name = c.PresetName }),
        cams_users = CameraPresets.Where(c => c.Uid != null)
            .Select(c => new { ip = c.Ip, uid = c.Uid, preset_number = c.PresetNumber, preset_name = c.PresetName, overlay = c.Overlay }),
        cams_mics = CameraPresets.Where(c => c.Uid == null && c.MicId != null)
            .Select(c => new { ip = c.Ip, micid = c.MicId, overlay = c.Overlay, preset_number = c.PresetNumber, preset_name = c.PresetName }),
    }, Json);

    private string SetDiscussion(int? uid, int? type, List<SessionQueueChangedArgs> changes)
    {
        if (User(uid) is null || type is not (>= Withdraw and <= 4))
            return "error";
        int index = _queue.FindIndex(e => e.Uid == uid);
        if (type == Withdraw)
        {
            if (index >= 0)
            {
                _queue.RemoveAt(index);
                changes.Add(new(uid!.Value, SessionQueueChange.Left, Withdraw));
            }
        }
        else if (index < 0)
        {
            _queue.Add(new SessionQueueEntry(uid!.Value, type.Value, false));
            changes.Add(new(uid.Value, SessionQueueChange.Joined, type.Value));
        }
        else if (_queue[index].Type != type)
        {
            _queue[index] = _queue[index] with { Type = type.Value };
            changes.Add(new(uid!.Value, SessionQueueChange.TypeChanged, type.Value));
        }
        return "ok";
    }

    private string GetDiscussion() => JsonSerializer.Serialize(new
    {
        list = _queue.Select(e => (e, u: User(e.Uid)!)).Select(x => new
        {
            id = x.e.Uid,
            Imie = x.u.FirstName,
            nazwisko = x.u.LastName,
            typ = x.e.Type,
            aktywny = x.e.Active,
            mikrofon = x.u.MicId,
        }),
    }, Json);

    /// <summary>The first waiting entry gets the floor; with nobody waiting the call fails.</summary>
    private string EnableFirstInQueue(List<SessionQueueChangedArgs> changes)
    {
        int index = _queue.FindIndex(e => !e.Active);
        if (index < 0)
            return "error";
        var entry = _queue[index] = _queue[index] with { Active = true };
        changes.Add(new(entry.Uid, SessionQueueChange.GivenFloor, entry.Type));
        return entry.Uid.ToString();
    }

    /// <summary>`typ` 1 reports the user present at `seat`, 0 absent.</summary>
    private string SetPresence(int? uid, int? type, int? seat)
    {
        if (User(uid) is null || type is not (0 or 1))
            return "error";
        if (type == 1)
            _presence[uid!.Value] = seat ?? 0;
        else
            _presence.Remove(uid!.Value);
        return "ok";
    }

    /// <summary>`typ` 1 yes, 2 no, 3 abstain, from a user with voting rights.</summary>
    private string SendVote(int? uid, int? voteId, int? type)
    {
        if (User(uid) is not { Voting: true } || voteId is null || type is not (>= 1 and <= 3))
            return "error";
        _votes[(voteId.Value, uid!.Value)] = type.Value;
        return "ok";
    }
}

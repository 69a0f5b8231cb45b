// Stands in for the session server's WebSocket push channel that ralreRo.WebSocketClient (012)
// listens on: GET on any path with `?rid=<room>` upgrades to a WebSocket for the room set in
// Rid (another room, or none, gets 404). The server sends JSON text messages and reads nothing
// but the client's close:
//   {"event":"discussion","uid":10,"state":"Waiting"}
//   {"event":"voteStart","voteId":55,"checkPresence":false}
//   {"event":"voteResult"}   {"event":"voteCancel"}
// Speaker-queue changes made through the REST calls are pushed as "discussion" messages; votes
// are started, closed and cancelled by the test (or a caller) through the methods below.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace StandIns;

public partial class SessionServerStandIn
{
    private readonly List<WebSocket> _sockets = new();
    private readonly HashSet<int> _onFloor = new();
    private DateTime _refuseUntil;

    /// <summary>The room (`rid`) whose clients are accepted.</summary>
    public int Rid { get; set; } = 1;

    /// <summary>Clients connected now.</summary>
    public int ClientCount
    {
        get { lock (_sockets) return _sockets.Count; }
    }

    /// <summary>Pushes the start of vote <paramref name="voteId"/>, or of a presence check.</summary>
    public void StartVote(int voteId, bool checkPresence) =>
        Push(new { @event = "voteStart", voteId, checkPresence });

    /// <summary>Pushes the end of the running vote, asking for its result.</summary>
    public void RequestVoteResult() => Push(new { @event = "voteResult" });

    public void CancelVote() => Push(new { @event = "voteCancel" });

    /// <summary>Pushes a speaker-queue state (a DiscussState name) for one user.</summary>
    public void PushDiscussion(int uid, string state) => Push(new { @event = "discussion", uid, state });

    /// <summary>Cuts every client off without a close handshake, and refuses (503) new ones for <paramref name="refuseFor"/>.</summary>
    public void DropConnections(TimeSpan refuseFor = default)
    {
        lock (_sockets)
        {
            _refuseUntil = DateTime.UtcNow + refuseFor;
            foreach (WebSocket socket in _sockets)
                socket.Abort();
        }
    }

    partial void MapMoreEndpoints(WebApplication app)
    {
        QueueChanged += PushQueueChange;
        // Open sockets would hold the shutdown up, so they are cut off when it begins.
        app.Lifetime.ApplicationStopping.Register(() => DropConnections());
        app.UseWebSockets();
        app.MapGet("/{**path}", AcceptAsync);
    }

    /// <summary>
    /// The state each queue change means: joining the queue or changing the request type →
    /// Waiting; given the floor → Speak; leaving after holding the floor → AfterSpeak; leaving
    /// while still waiting → Idle. SpeakWithPriority comes from no REST call; PushDiscussion sends it.
    /// </summary>
    private void PushQueueChange(object? sender, SessionQueueChangedArgs e)
    {
        string state = "Waiting";
        lock (_onFloor)
        {
            if (e.Change == SessionQueueChange.GivenFloor)
            {
                _onFloor.Add(e.Uid);
                state = "Speak";
            }
            else if (e.Change == SessionQueueChange.Left)
            {
                state = _onFloor.Remove(e.Uid) ? "AfterSpeak" : "Idle";
            }
        }
        PushDiscussion(e.Uid, state);
    }

    private async Task AcceptAsync(HttpContext context)
    {
        if (!context.WebSockets.IsWebSocketRequest || context.Request.Query["rid"] != Rid.ToString())
        {
            context.Response.StatusCode = StatusCodes.Status404NotFound;
            return;
        }
        lock (_sockets)
        {
            if (DateTime.UtcNow < _refuseUntil)
            {
                context.Response.StatusCode = StatusCodes.Status503ServiceUnavailable;
                return;
            }
        }
        using WebSocket socket = await context.WebSockets.AcceptWebSocketAsync();
        lock (_sockets)
            _sockets.Add(socket);
        try
        {
            // The client only listens; reading waits for its close, which is then answered.
            byte[] buffer = new byte[1024];
            while ((await socket.ReceiveAsync(buffer, CancellationToken.None)).MessageType != WebSocketMessageType.Close)
            {
            }
            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
        }
        catch (Exception)
        {
            // Cut off by DropConnections or by the client.
        }
        finally
        {
            lock (_sockets)
                _sockets.Remove(socket);
        }
    }

    /// <summary>Sends one message to every client of the room, one send at a time.</summary>
    private void Push(object message)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(message));
        lock (_sockets)
        {
            foreach (WebSocket socket in _sockets)
            {
                try
                {
                    socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult();
                }
                catch (Exception)
                {
                    // A client that is leaving misses it.
                }
            }
        }
    }
}

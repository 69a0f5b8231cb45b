/*
 * Tests the session WebSocket client against SessionServerStandIn on a free port in room 3. Each
 * test turns one server action into a client event and awaits it through Next, which ends after a
 * fixed wait with a TimeoutException. They cover connect and disconnect events, reconnecting by
 * itself after the server drops the link, Connect timing out for an unreachable room, and queue
 * changes and vote pushes arriving as typed events.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using ralreRo.WebSocketClient.Enums;
using ralreRo.WebSocketClient.Events.Args;
using ralreRo.WebSocketClient.Interface;
using ralreRo.WebSocketClient.ServiceCollectionExtensions;
using StandIns;
using Xunit;

namespace ConferenceIntegration.Tests.ralreRoWebSocketClient
{
    public sealed class eSesjaWSClientTests : IDisposable
    {
        /// <summary>
        /// One limit for every awaited event and for SpinUntil checks.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Room 3 matches the room passed to SetConnectionParamater, so pushes reach the client.
        /// </summary>
        private readonly SessionServerStandIn _server = new(0, "TESTCODE", 7) { Rid = 3 };
        private readonly ServiceProvider _provider = new ServiceCollection().AddLogging().AddeSesjaWebSocket().BuildServiceProvider();
        private readonly IeSesjaWSClient _client;

        public eSesjaWSClientTests()
        {
            _server.Users.Add(new SessionUser(10, "Anna", "Nowak", MicId: 1));
            _server.Start();
            _client = _provider.GetRequiredService<IeSesjaWSClient>();
            // As the app sets it: the http address from the settings, and the room.
            _client.SetConnectionParamater($"http://127.0.0.1:{_server.Port}", 3);
        }

        public void Dispose()
        {
            // Disconnect runs before the server is disposed, so no reconnect attempt outlives the
            // test.
            _client.Disconnect().GetAwaiter().GetResult();
            _provider.Dispose();
            _server.Dispose();
        }

        [Fact]
        public async Task Connect_AndDisconnect_RaiseTheirEvents_AndTheClientStaysAway()
        {
            // Subscribe before connecting, otherwise the event could fire before anyone listens.
            var connected = Next<SocketConnectedArgs>(h => _client.Events.SocketConnected += h);
            await ConnectAsync();
            await connected;

            var disconnected = Next<SocketDisconnectedArgs>(h => _client.Events.SocketDisconnected += h);
            await _client.Disconnect();
            await disconnected;
            Assert.True(SpinWait.SpinUntil(() => _server.ClientCount == 0, Wait));
            // A deliberate disconnect is not a drop: no reconnect follows.
            await Task.Delay(TimeSpan.FromSeconds(3));
            Assert.Equal(0, _server.ClientCount);
        }

        [Fact]
        public async Task AfterTheServerDropsTheLink_TheClientReconnectsByItself()
        {
            await ConnectAsync();
            var lost = Next<SocketDisconnectedArgs>(h => _client.Events.SocketDisconnected += h);
            var back = Next<SocketConnectedArgs>(h => _client.Events.SocketConnected += h);

            // Refused for a while, so the first attempt fails and the client has to keep trying.
            _server.DropConnections(TimeSpan.FromSeconds(3));
            await lost;
            await back;

            // The new link carries the pushes.
            Assert.True(SpinWait.SpinUntil(() => _server.ClientCount == 1, Wait));
            // The push arriving on the new link shows it is the working one.
            var cancelled = Next<VoteCancelRequestArgs>(h => _client.Events.VoteCancelRequest += h);
            _server.CancelVote();
            await cancelled;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task Connect_ThatCannotReachTheRoom_ThrowsTimeoutException(bool serverThere)
        {
            int port = _server.Port;
            if (!serverThere)
            {
                // Port 0 lets the OS pick a free port. Stopping the listener right away leaves it
                // with nothing listening.
                TcpListener listener = new(IPAddress.Loopback, 0);
                listener.Start();
                port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
            }
            // With the server there, the room is another one than the server holds.
            _client.SetConnectionParamater($"http://127.0.0.1:{port}", 4);

            await Assert.ThrowsAsync<TimeoutException>(_client.Connect);
        }

        [Fact]
        public async Task QueueChange_ThroughTheRestCall_ArrivesAsDiscussionListChanged()
        {
            await ConnectAsync();
            var changed = Next<DiscussionListChangedArgs>(h => _client.Events.DiscussionListChanged += h);

            using HttpClient http = new();
            // The same form the REST client posts. typ 2 arrives as DiscussState.Waiting for user
            // 10.
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["id"] = "7", ["kod"] = "TESTCODE", ["uid"] = "10", ["pid"] = "0", ["typ"] = "2" });
            var response = await http.PostAsync(_server.BaseAddress + "discuss_new.asp", form);
            Assert.Equal("ok", await response.Content.ReadAsStringAsync());

            DiscussionListChangedArgs e = await changed;
            Assert.Equal((10, DiscussState.Waiting), (e.UserId, e.State));
        }

        [Fact]
        public async Task VoteStart_Result_AndCancel_ArriveAsTheirEvents()
        {
            await ConnectAsync();
            var started = Next<VoteStartRequestArgs>(h => _client.Events.VoteStartRequest += h);
            var result = Next<VoteResultRequestArgs>(h => _client.Events.VoteResultRequest += h);
            var cancelled = Next<VoteCancelRequestArgs>(h => _client.Events.VoteCancelRequest += h);

            // Vote 55 with presence check on, read back from the start event's fields.
            _server.StartVote(55, true);
            VoteStartRequestArgs start = await started;
            Assert.Equal((55, true), (start.VoteID, start.IsCheckPresent));
            _server.RequestVoteResult();
            await result;
            _server.CancelVote();
            await cancelled;
        }

        /// <summary>Connects and waits until the server holds the link, so its pushes reach the client.</summary>
        private async Task ConnectAsync()
        {
            await _client.Connect();
            Assert.True(SpinWait.SpinUntil(() => _server.ClientCount == 1, Wait));
        }

        /// <summary>
        /// Turns the first raise of an event into a task. Later raises are ignored by TrySetResult,
        /// and the handler stays attached.
        /// </summary>
        private static Task<T> Next<T>(Action<EventHandler<T>> subscribe)
        {
            // Continuations run off the raising thread, so awaiting code doesn't run inside the
            // client's event dispatch.
            TaskCompletionSource<T> next = new(TaskCreationOptions.RunContinuationsAsynchronously);
            subscribe((_, e) => next.TrySetResult(e));
            // WaitAsync throws TimeoutException if the event hasn't fired within Wait.
            return next.Task.WaitAsync(Wait);
        }
    }
}

// Stands in for the SuperSimpleTcp package (not served here): a TCP client that connects with
// retries, reads on a background loop and reports connect, disconnect, data received and data sent.
using System.Net;
using System.Net.Sockets;

namespace SuperSimpleTcp
{
    public class SimpleTcpClient : IDisposable
    {
        private readonly IPAddress _serverIp;
        private readonly int _port;
        private readonly string _serverIpPort;
        private readonly object _sendLock = new object();
        private TcpClient _client;
        private NetworkStream _stream;
        private CancellationTokenSource _cts;
        private Task _dataReceivedChain = Task.CompletedTask;
        private DateTime _lastReceived;
        // 1 while connected; whoever sets it back to 0 raises Disconnected, so it is raised once.
        private int _connected;

        public SimpleTcpClient(IPAddress serverIp, int port)
        {
            _serverIp = serverIp;
            _port = port;
            _serverIpPort = $"{serverIp}:{port}";
        }

        public Action<string> Logger { get; set; }
        public SimpleTcpClientSettings Settings { get; set; } = new SimpleTcpClientSettings();
        public SimpleTcpKeepaliveSettings Keepalive { get; set; } = new SimpleTcpKeepaliveSettings();
        public SimpleTcpStatistics Statistics { get; } = new SimpleTcpStatistics();
        public SimpleTcpClientEvents Events { get; set; } = new SimpleTcpClientEvents();
        public bool IsConnected => Volatile.Read(ref _connected) == 1;
        public IPEndPoint LocalEndpoint => _client?.Client?.LocalEndPoint as IPEndPoint;

        /// <summary>
        /// Tries to connect until it succeeds or timeoutMs has passed (no limit when null); then
        /// throws TimeoutException.
        /// </summary>
        public void ConnectWithRetries(int? timeoutMs = null)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs ?? 0);
            while (true)
            {
                var remaining = timeoutMs.HasValue ? deadline - DateTime.UtcNow : Timeout.InfiniteTimeSpan;
                var client = new TcpClient();
                try
                {
                    using var timeout = new CancellationTokenSource(remaining < TimeSpan.Zero && timeoutMs.HasValue ? TimeSpan.Zero : remaining);
                    client.ConnectAsync(_serverIp, _port, timeout.Token).AsTask().GetAwaiter().GetResult();
                    Open(client);
                    return;
                }
                catch (Exception e) when (e is SocketException || e is OperationCanceledException)
                {
                    client.Dispose();
                    Logger?.Invoke($"{_serverIpPort} connect failed: {e.Message}");
                }
                if (timeoutMs.HasValue && DateTime.UtcNow >= deadline)
                    throw new TimeoutException($"No connection to {_serverIpPort} within {timeoutMs} ms");
                Thread.Sleep(100);
            }
        }

        public void Send(byte[] data)
        {
            if (!IsConnected)
                throw new IOException($"Not connected to {_serverIpPort}");
            try
            {
                lock (_sendLock)
                {
                    _stream.Write(data, 0, data.Length);
                    Statistics.SentBytes += data.Length;
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                Close(DisconnectReason.Normal);
                throw;
            }
            Events.HandleDataSent(this, new DataSentEventArgs(_serverIpPort, data.Length));
        }

        public void Disconnect()
        {
            Close(DisconnectReason.Normal);
        }

        public void Dispose()
        {
            Close(DisconnectReason.Normal);
            _cts?.Dispose();
        }

        private void Open(TcpClient client)
        {
            client.NoDelay = true;
            if (Keepalive.EnableTcpKeepAlives)
            {
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                client.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveInterval, Keepalive.TcpKeepAliveInterval);
                client.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.TcpKeepAliveRetryCount, Keepalive.TcpKeepAliveRetryCount);
            }
            _client = client;
            _stream = client.GetStream();
            _cts = new CancellationTokenSource();
            _lastReceived = DateTime.UtcNow;
            Volatile.Write(ref _connected, 1);
            Logger?.Invoke($"{_serverIpPort} connected");
            Events.HandleConnected(this, new ConnectionEventArgs(_serverIpPort));
            var token = _cts.Token;
            _ = Task.Run(() => ReadLoop(_stream, token));
            _ = Task.Run(() => MonitorLoop(token));
        }

        private async Task ReadLoop(NetworkStream stream, CancellationToken token)
        {
            var reason = DisconnectReason.Normal;
            var buffer = new byte[Math.Max(1, Settings.StreamBufferSize)];
            try
            {
                while (!token.IsCancellationRequested)
                {
                    using var read = CancellationTokenSource.CreateLinkedTokenSource(token);
                    if (Settings.ReadTimeoutMs > 0)
                        read.CancelAfter(Settings.ReadTimeoutMs);
                    int count;
                    try
                    {
                        count = await stream.ReadAsync(buffer.AsMemory(), read.Token);
                    }
                    catch (OperationCanceledException) when (!token.IsCancellationRequested)
                    {
                        reason = DisconnectReason.Timeout;
                        break;
                    }
                    if (count == 0)
                        break;
                    _lastReceived = DateTime.UtcNow;
                    Statistics.ReceivedBytes += count;
                    var args = new DataReceivedEventArgs(_serverIpPort, new ArraySegment<byte>(buffer.AsSpan(0, count).ToArray()));
                    if (Settings.UseAsyncDataReceivedEvents)
                        _dataReceivedChain = _dataReceivedChain.ContinueWith(_ => RaiseDataReceived(args), TaskScheduler.Default);
                    else
                        RaiseDataReceived(args);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is OperationCanceledException)
            {
                Logger?.Invoke($"{_serverIpPort} read ended: {e.Message}");
            }
            Close(reason);
        }

        private void RaiseDataReceived(DataReceivedEventArgs args)
        {
            try
            {
                Events.HandleDataReceived(this, args);
            }
            catch (Exception e)
            {
                Logger?.Invoke($"{_serverIpPort} DataReceived handler failed: {e}");
            }
        }

        /// <summary>
        /// Ends the connection when the socket reports it lost, or when the server has sent nothing
        /// for IdleServerTimeoutMs.
        /// </summary>
        private async Task MonitorLoop(CancellationToken token)
        {
            var interval = Math.Max(10, Math.Min(Settings.IdleServerEvaluationIntervalMs, Settings.ConnectionLostEvaluationIntervalMs));
            try
            {
                while (!token.IsCancellationRequested)
                {
                    await Task.Delay(interval, token);
                    if (!_client.Connected)
                        Close(DisconnectReason.Normal);
                    else if (Settings.IdleServerTimeoutMs > 0 && (DateTime.UtcNow - _lastReceived).TotalMilliseconds > Settings.IdleServerTimeoutMs)
                        Close(DisconnectReason.Timeout);
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private void Close(DisconnectReason reason)
        {
            if (Interlocked.Exchange(ref _connected, 0) == 0)
                return;
            _cts.Cancel();
            _stream.Dispose();
            _client.Dispose();
            Logger?.Invoke($"{_serverIpPort} disconnected: {reason}");
            Events.HandleDisconnected(this, new ConnectionEventArgs(_serverIpPort, reason));
        }
    }
}

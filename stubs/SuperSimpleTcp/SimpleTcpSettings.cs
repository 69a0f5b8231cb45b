// Stands in for the SuperSimpleTcp package (not served here): the settings, statistics, events
// and event args that Telmelor.Library (010) uses with SimpleTcpClient.

namespace SuperSimpleTcp
{
    public class SimpleTcpClientSettings
    {
        /// <summary>Raise DataReceived off the read loop (in arrival order) instead of inline.</summary>
        public bool UseAsyncDataReceivedEvents { get; set; } = true;
        /// <summary>Largest chunk handed to DataReceived, in bytes.</summary>
        public int StreamBufferSize { get; set; } = 65536;
        /// <summary>How often the socket is checked for a connection lost without a close from the peer.</summary>
        public int ConnectionLostEvaluationIntervalMs { get; set; } = 200;
        /// <summary>How often the idle-server timeout is checked.</summary>
        public int IdleServerEvaluationIntervalMs { get; set; } = 1000;
        /// <summary>Disconnects when the server sent nothing for this long; 0 turns it off.</summary>
        public int IdleServerTimeoutMs { get; set; } = 0;
        /// <summary>A read that brings nothing for this long ends the connection (Timeout); 0 turns it off.</summary>
        public int ReadTimeoutMs { get; set; } = 1000;
    }

    public class SimpleTcpKeepaliveSettings
    {
        public bool EnableTcpKeepAlives { get; set; } = false;
        /// <summary>Seconds between keepalive probes.</summary>
        public int TcpKeepAliveInterval { get; set; } = 5;
        public int TcpKeepAliveRetryCount { get; set; } = 5;
    }

    public class SimpleTcpStatistics
    {
        public long ReceivedBytes { get; internal set; }
        public long SentBytes { get; internal set; }

        public void Reset()
        {
            ReceivedBytes = 0;
            SentBytes = 0;
        }
    }

    public enum DisconnectReason
    {
        Normal = 0,
        Kicked = 1,
        Timeout = 2,
        None = 3
    }

    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(string ipPort, DisconnectReason reason = DisconnectReason.None)
        {
            IpPort = ipPort;
            Reason = reason;
        }

        public string IpPort { get; }
        public DisconnectReason Reason { get; }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(string ipPort, ArraySegment<byte> data)
        {
            IpPort = ipPort;
            Data = data;
        }

        public string IpPort { get; }
        public ArraySegment<byte> Data { get; }
    }

    public class DataSentEventArgs : EventArgs
    {
        public DataSentEventArgs(string ipPort, long bytesSent)
        {
            IpPort = ipPort;
            BytesSent = bytesSent;
        }

        public string IpPort { get; }
        public long BytesSent { get; }
    }

    public class SimpleTcpClientEvents
    {
        public event EventHandler<ConnectionEventArgs> Connected;
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<DataReceivedEventArgs> DataReceived;
        public event EventHandler<DataSentEventArgs> DataSent;

        internal void HandleConnected(object sender, ConnectionEventArgs args) => Connected?.Invoke(sender, args);
        internal void HandleDisconnected(object sender, ConnectionEventArgs args) => Disconnected?.Invoke(sender, args);
        internal void HandleDataReceived(object sender, DataReceivedEventArgs args) => DataReceived?.Invoke(sender, args);
        internal void HandleDataSent(object sender, DataSentEventArgs args) => DataSent?.Invoke(sender, args);
    }
}

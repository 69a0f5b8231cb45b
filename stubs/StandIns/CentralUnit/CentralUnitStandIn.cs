// Stands in for the conference central unit that Telmelor.Library (010) drives over TCP: it takes the
// app's 8-byte telegrams (00 06 00 GG SS PP FC FC) and answers in the unit's frames (5-byte
// FE .. FC telegrams, 24-byte 00 16 1x tables, the 123-byte configuration dump).
using System.Net;
using System.Net.Sockets;

namespace StandIns;

public sealed class CentralUnitStandIn : IStandIn
{
    private static readonly byte[] Handshake = { 0xFE, 0x00, 0x0E, 0x00, 0xFC };
    private static readonly byte[] SpeakerCounts = { 1, 2, 4, 6, 20 };

    private readonly int _requestedPort;
    private readonly CancellationTokenSource _stop = new();
    private readonly object _writeLock = new();
    private readonly List<byte[]> _received = new();
    private readonly Dictionary<int, (byte Battery, byte Signal)> _online = new();
    private TcpListener? _listener;
    private TcpClient? _link;
    private Timer? _handshakeTimer;

    // The unit's settings, as the wire carries them; the set-commands change them and the
    // configuration dump reports them.
    private byte _mode = 1, _speakers = 2, _language = 1, _lineIn = 10, _lineOut = 12, _unitLineOut = 5;
    private byte _alt = 12, _bass = 12, _preset;
    private readonly byte[] _equalizer = { 20, 20, 20, 20, 20, 20, 20 };

    public CentralUnitStandIn(int port = 10166) => _requestedPort = port;

    public int Port { get; private set; }

    /// <summary>Links accepted so far.</summary>
    public int Connections { get; private set; }

    /// <summary>Every telegram received so far, 8 bytes each, in arrival order.</summary>
    public IReadOnlyList<byte[]> Received
    {
        get { lock (_received) return _received.ToList(); }
    }

    public bool HasReceived(byte group, byte sub, byte param) =>
        Received.Any(t => t[3] == group && t[4] == sub && t[5] == param);

    public void Start()
    {
        _listener = new TcpListener(IPAddress.Loopback, _requestedPort);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = Task.Run(AcceptLoop);
    }

    /// <summary>Marks a microphone online, with the raw battery and signal readings it reports.</summary>
    public void SetOnline(int microphone, byte battery = 0xE0, byte signal = 0x20)
    {
        lock (_online) _online[microphone] = (battery, signal);
    }

    /// <summary>Sends a unit telegram FE method state value FC; ids above 255 go in the state's high nibble.</summary>
    public void SendTelegram(byte method, byte state, int value) =>
        Write(new byte[] { 0xFE, method, (byte)((value >> 8) << 4 | state), (byte)value, 0xFC });

    /// <summary>Sends the card a desk's reader read: 00 0A 03 .. microphone card(4) FC FC.</summary>
    public void SendNfcCard(byte microphone, uint card) =>
        Write(new byte[] { 0x00, 0x0A, 0x03, 0x00, 0x00, microphone, (byte)(card >> 24), (byte)(card >> 16), (byte)(card >> 8), (byte)card, 0xFC, 0xFC });

    /// <summary>Closes the current link, as a unit that drops the app would.</summary>
    public void DropLink()
    {
        _handshakeTimer?.Dispose();
        _handshakeTimer = null;
        _link?.Close();
    }

    public void Dispose()
    {
        _stop.Cancel();
        DropLink();
        _listener?.Stop();
    }

    private async Task AcceptLoop()
    {
        try
        {
            while (!_stop.IsCancellationRequested)
            {
                var link = await _listener!.AcceptTcpClientAsync(_stop.Token);
                link.NoDelay = true;
                DropLink();
                _link = link;
                Connections++;
                _ = Task.Run(() => ReadLoop(link));
            }
        }
        catch (Exception e) when (e is OperationCanceledException || e is SocketException || e is ObjectDisposedException)
        {
        }
    }

    /// <summary>Splits the stream into 8-byte telegrams, whatever the app put in one write.</summary>
    private async Task ReadLoop(TcpClient link)
    {
        var pending = new List<byte>();
        var buffer = new byte[1024];
        try
        {
            var stream = link.GetStream();
            int count;
            while ((count = await stream.ReadAsync(buffer, _stop.Token)) > 0)
            {
                pending.AddRange(buffer.Take(count));
                while (pending.Count >= 8)
                {
                    var telegram = pending.Take(8).ToArray();
                    pending.RemoveRange(0, 8);
                    lock (_received) _received.Add(telegram);
                    Answer(telegram[3], telegram[4], telegram[5]);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is OperationCanceledException || e is ObjectDisposedException)
        {
        }
    }

    private void Answer(byte group, byte sub, byte param)
    {
        switch (group, sub)
        {
            case (0x00, 0x03):
                // Startup: the unit answers with its handshake and keeps sending it every 2 s.
                // The app's own handshake (00 0E 00) gets no answer, or the two would ping-pong.
                Write(Handshake);
                _handshakeTimer ??= new Timer(_ => Write(Handshake), null, 2000, 2000);
                break;
            case (0x00, 0x0B):
            case (0x00, 0x0D):
                // Firmware display and delegate speakers are confirmed as set.
                Write(new byte[] { 0xFE, group, sub, param, 0xFC });
                break;
            case (0x01, _):
                Set(sub, param);
                Write(new byte[] { 0xFE, group, sub, param, 0xFC });
                break;
            case (0x05, 0x00) when param == 0x03:
                WriteAlone(ConfigurationDump());
                break;
            case (0x0C, _) when (sub & 0x0F) == 0x04 || (sub & 0x0F) == 0x05:
                // Vote disabled / enabled on one microphone, acknowledged with the same id.
                Write(new byte[] { 0xFE, 0x0C, sub, param, 0xFC });
                break;
            case (0x0D, 0x0F):
                _language = param;
                Write(new byte[] { 0xFE, 0x0C, 0x0F, param, 0xFC });
                break;
            case (0x2A, 0x00):
                Write(Table(0x11, param, Bits));
                break;
            case (0x2B, 0x00):
                // An offline microphone reports no battery (0) and no signal (FF).
                Write(Table(0x12, param, id => Reading(id)?.Battery ?? 0));
                Write(Table(0x13, param, id => Reading(id)?.Signal ?? 0xFF));
                break;
        }
    }

    private void Set(byte sub, byte value)
    {
        switch (sub)
        {
            case 0x00: _mode = (byte)(value >> 4); _speakers = (byte)(value & 0x0F); break;
            case 0x11: _lineIn = value; break;
            case 0x21: _alt = value; break;
            case 0x31: _bass = value; break;
            case 0x41: _lineOut = value; break;
            case 0x71: _preset = value; break;
            case 0xF1: _unitLineOut = value; break;
            case >= 0x81 and <= 0xE1 when (sub & 0x0F) == 0x01: _equalizer[(sub - 0x81) >> 4] = value; break;
        }
    }

    private byte[] ConfigurationDump()
    {
        var dump = new byte[123];
        dump[1] = 0x70;
        dump[2] = _mode;
        dump[3] = SpeakerCounts[Math.Min(_speakers, SpeakerCounts.Length - 1)];
        dump[4] = _language;
        dump[5] = _lineIn;
        dump[6] = _lineOut;
        dump[7] = _unitLineOut;
        dump[9] = _alt;
        dump[10] = _bass;
        dump[11] = _preset;
        _equalizer.CopyTo(dump, 12);
        return dump;
    }

    /// <summary>A 24-byte table 00 16 type 00 start(2) data(16) FC FC for the block from start.</summary>
    private static byte[] Table(byte type, byte start, Func<int, byte> data)
    {
        var table = new byte[24];
        table[1] = 0x16;
        table[2] = type;
        table[5] = start;
        for (var i = 0; i < 16; i++)
            table[6 + i] = data(start + (type == 0x11 ? i * 8 : i));
        table[22] = table[23] = 0xFC;
        return table;
    }

    /// <summary>Online bits for microphones first..first+7, least significant bit first.</summary>
    private byte Bits(int first)
    {
        byte bits = 0;
        for (var bit = 0; bit < 8; bit++)
            if (Reading(first + bit) != null)
                bits |= (byte)(1 << bit);
        return bits;
    }

    private (byte Battery, byte Signal)? Reading(int microphone)
    {
        lock (_online) return _online.TryGetValue(microphone, out var reading) ? reading : null;
    }

    private void Write(byte[] frame)
    {
        lock (_writeLock) Send(frame);
    }

    /// <summary>
    /// The app recognises the configuration dump only when it arrives on its own in one read, so
    /// the link is kept quiet for a moment around it.
    /// </summary>
    private void WriteAlone(byte[] frame)
    {
        lock (_writeLock)
        {
            Thread.Sleep(50);
            Send(frame);
            Thread.Sleep(50);
        }
    }

    private void Send(byte[] frame)
    {
        try
        {
            _link?.GetStream().Write(frame);
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
        {
        }
    }
}

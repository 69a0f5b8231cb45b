// Stands in for an ONVIF PTZ camera: SOAP 1.1 over plain HTTP at /onvif/PTZ (ver20/ptz/wsdl) and
// /onvif/device_service (ver10/device/wsdl), with the operations Telmelor.CameraLibraryOnvif (008)
// sends. It checks the WS-Security UsernameToken (PasswordText), keeps a pan/tilt/zoom position
// that continuous moves drive over time, stops and home/preset calls set, stores presets, and
// records every request.
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;

namespace StandIns;

public sealed class OnvifCameraStandIn : IStandIn
{
    public record Request(string Operation, string? Username, string? Password, XElement Body);
    public record Move(float Pan, float Tilt, float Zoom, TimeSpan Timeout);
    public record Stop(bool PanTilt, bool Zoom);
    public record Preset(string Token, string Name, float Pan, float Tilt, float Zoom);

    static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
    static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
    static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
    static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
    static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";

    readonly int _requestedPort;
    readonly string _username;
    readonly string _password;
    readonly object _lock = new();
    readonly List<Request> _requests = new();
    readonly List<Move> _moves = new();
    readonly List<Stop> _stops = new();
    readonly Dictionary<string, Preset> _presets = new();
    readonly Stopwatch _clock = Stopwatch.StartNew();
    WebApplication? _app;

    // Position at _since, moving with _velocity until _since + _timeout.
    (float Pan, float Tilt, float Zoom) _origin;
    (float Pan, float Tilt, float Zoom) _velocity;
    TimeSpan _since;
    TimeSpan _timeout;

    public OnvifCameraStandIn(int port = 0, string username = "admin", string password = "admin")
    {
        _requestedPort = port;
        _username = username;
        _password = password;
    }

    public int Port { get; private set; }
    public string Hostname { get; set; } = "onvif-camera";
    // A camera that takes its DNS from DHCP reports it in DNSFromDHCP and sends no DNSManual.
    public bool DnsFromDhcp { get; set; }

    public IReadOnlyList<Request> Requests { get { lock (_lock) return _requests.ToList(); } }
    public IReadOnlyList<Move> Moves { get { lock (_lock) return _moves.ToList(); } }
    public IReadOnlyList<Stop> Stops { get { lock (_lock) return _stops.ToList(); } }
    public IReadOnlyList<Preset> Presets { get { lock (_lock) return _presets.Values.ToList(); } }
    public (float Pan, float Tilt, float Zoom) Position { get { lock (_lock) return PositionNow(); } }
    public bool Moving { get { lock (_lock) return _velocity != default && _clock.Elapsed - _since < _timeout; } }

    public void Start()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{_requestedPort}");
        _app = builder.Build();
        _app.MapPost("/onvif/PTZ", context => Handle(context, Tptz));
        _app.MapPost("/onvif/device_service", context => Handle(context, Tds));
        _app.StartAsync().GetAwaiter().GetResult();
        Port = new Uri(_app.Urls.First()).Port;
    }

    public void Dispose()
    {
        _app?.StopAsync().GetAwaiter().GetResult();
        _app?.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }

    async Task Handle(HttpContext context, XNamespace service)
    {
        var envelope = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
        // ONVIF devices use SOAP 1.2, but this stub looks for Body only under the SOAP 1.1
        // envelope namespace, so a SOAP 1.2 request finds no body and gets the fault below.
        var body = envelope.Root?.Element(S + "Body")?.Elements().FirstOrDefault();
        var token = envelope.Root?.Element(S + "Header")?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
        string? username = token?.Element(Wsse + "Username")?.Value;
        string? password = token?.Element(Wsse + "Password")?.Value;
        if (body is null)
        {
            await Reply(context, Fault("Sender", "ter:InvalidArgVal", "No SOAP body"));
            return;
        }
        lock (_lock) _requests.Add(new Request(body.Name.LocalName, username, password, body));

        XElement reply;
        // The password is compared as plain text. A real ONVIF device also accepts a
        // PasswordDigest built from nonce and creation time, which this stub rejects because it
        // compares the digest text with the configured password; Nonce and Created are never read.
        if (username != _username || password != _password)
            reply = Fault("Sender", "ter:NotAuthorized", "Sender not authorized");
        else if (body.Name.Namespace != service)
            reply = Fault("Sender", "ter:ActionNotSupported", $"{body.Name.LocalName} is not an operation of this service");
        else
        {
            lock (_lock) reply = service == Tptz ? Ptz(body) : Device(body);
        }
        await Reply(context, reply);
    }

    XElement Ptz(XElement request)
    {
        string op = request.Name.LocalName;
        switch (op)
        {
            case "ContinuousMove":
            {
                var velocity = request.Element(Tptz + "Velocity");
                var move = new Move(Attr(velocity?.Element(Tt + "PanTilt"), "x"), Attr(velocity?.Element(Tt + "PanTilt"), "y"),
                    Attr(velocity?.Element(Tt + "Zoom"), "x"),
                    request.Element(Tptz + "Timeout") is { } timeout ? XmlConvert.ToTimeSpan(timeout.Value) : TimeSpan.FromHours(1));
                _moves.Add(move);
                Freeze();
                _velocity = (move.Pan, move.Tilt, move.Zoom);
                _timeout = move.Timeout;
                return new XElement(Tptz + "ContinuousMoveResponse");
            }
            case "Stop":
            {
                // Omitted flags mean "stop that axis too".
                var stop = new Stop(request.Element(Tptz + "PanTilt")?.Value != "false", request.Element(Tptz + "Zoom")?.Value != "false");
                _stops.Add(stop);
                Freeze();
                _velocity = (stop.PanTilt ? 0 : _velocity.Pan, stop.PanTilt ? 0 : _velocity.Tilt, stop.Zoom ? 0 : _velocity.Zoom);
                return new XElement(Tptz + "StopResponse");
            }
            case "GotoHomePosition":
                GoTo((0, 0, 0));
                return new XElement(Tptz + "GotoHomePositionResponse");
            case "SetPreset":
            {
                var position = PositionNow();
                string presetToken = request.Element(Tptz + "PresetToken")?.Value is { Length: > 0 } t ? t : (_presets.Count + 1).ToString(CultureInfo.InvariantCulture);
                string name = request.Element(Tptz + "PresetName")?.Value ?? presetToken;
                _presets[presetToken] = new Preset(presetToken, name, position.Pan, position.Tilt, position.Zoom);
                return new XElement(Tptz + "SetPresetResponse", new XElement(Tptz + "PresetToken", presetToken));
            }
            case "GotoPreset":
            {
                string presetToken = request.Element(Tptz + "PresetToken")?.Value ?? "";
                if (!_presets.TryGetValue(presetToken, out var preset))
                    return Fault("Sender", "ter:NoToken", $"No preset {presetToken}");
                GoTo((preset.Pan, preset.Tilt, preset.Zoom));
                return new XElement(Tptz + "GotoPresetResponse");
            }
            case "GetPresets":
                return new XElement(Tptz + "GetPresetsResponse", _presets.Values.Select(preset =>
                    new XElement(Tptz + "Preset", new XAttribute("token", preset.Token),
                        new XElement(Tt + "Name", preset.Name),
                        new XElement(Tt + "PTZPosition",
                            new XElement(Tt + "PanTilt", new XAttribute("x", preset.Pan), new XAttribute("y", preset.Tilt)),
                            new XElement(Tt + "Zoom", new XAttribute("x", preset.Zoom))))));
            default:
                return Fault("Receiver", "ter:ActionNotSupported", $"{op} is not supported");
        }
    }

    XElement Device(XElement request)
    {
        switch (request.Name.LocalName)
        {
            case "GetDNS":
                // A real camera reports its own DNS, interface and link settings. Here these
                // answers never change, apart from the DNS source chosen by DnsFromDhcp and the
                // HTTP port.
                return new XElement(Tds + "GetDNSResponse", new XElement(Tds + "DNSInformation",
                    new XElement(Tt + "FromDHCP", DnsFromDhcp),
                    new XElement(Tt + (DnsFromDhcp ? "DNSFromDHCP" : "DNSManual"), new XElement(Tt + "Type", "IPv4"), new XElement(Tt + "IPv4Address", "127.0.0.1"))));
            case "GetHostname":
                return new XElement(Tds + "GetHostnameResponse", new XElement(Tds + "HostnameInformation",
                    new XElement(Tt + "FromDHCP", false), new XElement(Tt + "Name", Hostname)));
            case "GetNetworkInterfaces":
                return new XElement(Tds + "GetNetworkInterfacesResponse", new XElement(Tds + "NetworkInterfaces", new XAttribute("token", "eth0"),
                    new XElement(Tt + "Enabled", true),
                    new XElement(Tt + "Info", new XElement(Tt + "Name", "eth0"), new XElement(Tt + "HwAddress", "02:00:00:00:00:01"), new XElement(Tt + "MTU", 1500)),
                    new XElement(Tt + "Link",
                        new XElement(Tt + "AdminSettings", new XElement(Tt + "AutoNegotiation", true), new XElement(Tt + "Speed", 100), new XElement(Tt + "Duplex", "Full")),
                        new XElement(Tt + "OperSettings", new XElement(Tt + "AutoNegotiation", true), new XElement(Tt + "Speed", 100), new XElement(Tt + "Duplex", "Full")),
                        new XElement(Tt + "InterfaceType", 6))));
            case "GetNetworkProtocols":
                // Only the SOAP endpoint is served here, so RTSP is reported off.
                return new XElement(Tds + "GetNetworkProtocolsResponse",
                    new XElement(Tds + "NetworkProtocols", new XElement(Tt + "Name", "HTTP"), new XElement(Tt + "Enabled", true), new XElement(Tt + "Port", Port)),
                    new XElement(Tds + "NetworkProtocols", new XElement(Tt + "Name", "RTSP"), new XElement(Tt + "Enabled", false), new XElement(Tt + "Port", 554)));
            default:
                return Fault("Receiver", "ter:ActionNotSupported", $"{request.Name.LocalName} is not supported");
        }
    }

    (float Pan, float Tilt, float Zoom) PositionNow()
    {
        double seconds = Math.Min((_clock.Elapsed - _since).TotalSeconds, _timeout.TotalSeconds);
        return (Clamp(_origin.Pan + _velocity.Pan * seconds, -1), Clamp(_origin.Tilt + _velocity.Tilt * seconds, -1),
            Clamp(_origin.Zoom + _velocity.Zoom * seconds, 0));
    }

    void Freeze()
    {
        _origin = PositionNow();
        _since = _clock.Elapsed;
    }

    void GoTo((float Pan, float Tilt, float Zoom) position)
    {
        _origin = position;
        _velocity = default;
        _since = _clock.Elapsed;
    }

    static float Clamp(double value, double min) => (float)Math.Round(Math.Clamp(value, min, 1), 3);

    static float Attr(XElement? element, string name) =>
        element?.Attribute(name) is { } attribute ? float.Parse(attribute.Value, CultureInfo.InvariantCulture) : 0;

    static XElement Fault(string code, string subcode, string reason) =>
        new XElement(S + "Fault", new XAttribute(XNamespace.Xmlns + "ter", Ter),
            new XElement("faultcode", "s:" + (code == "Sender" ? "Client" : "Server")),
            new XElement("faultstring", reason),
            new XElement("detail", new XElement(Ter + "Code", subcode)));

    static async Task Reply(HttpContext context, XElement body)
    {
        context.Response.StatusCode = body.Name == S + "Fault" ? 500 : 200;
        context.Response.ContentType = "text/xml; charset=utf-8";
        var envelope = new XElement(S + "Envelope",
            new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "tptz", Tptz),
            new XAttribute(XNamespace.Xmlns + "tds", Tds), new XAttribute(XNamespace.Xmlns + "tt", Tt),
            new XElement(S + "Body", body));
        await context.Response.WriteAsync(envelope.ToString(SaveOptions.DisableFormatting));
    }
}

// Stands in for vMix's HTTP web API: GET /api/?Function=<name>&Input=<n> runs the overlay
// functions (OverlayInput1..4 toggle, OverlayInput1..4In, OverlayInput1..4Out/Off,
// OverlayInputAllOff) on its own four overlay channels and records every call; GET /api without
// a function returns the state as vMix's XML (inputs, overlays, active, preview).
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;

namespace StandIns;

public sealed class VMixStandIn : IStandIn
{
    public record Call(string Function, string? Input, string Query);

    readonly int _requestedPort;
    readonly int _inputs;
    readonly object _lock = new();
    readonly List<Call> _calls = new();
    // Input number shown in overlay channels 1..4, 0 = off.
    readonly int[] _overlays = new int[4];
    WebApplication? _app;

    public VMixStandIn(int port = 0, int inputs = 4)
    {
        _requestedPort = port;
        _inputs = inputs;
    }

    public int Port { get; private set; }
    public IReadOnlyList<Call> Calls { get { lock (_lock) return _calls.ToList(); } }
    public IReadOnlyList<int> Overlays { get { lock (_lock) return _overlays.ToArray(); } }

    public void Start()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{_requestedPort}");
        _app = builder.Build();
        _app.MapGet("/api", Handle);
        _app.StartAsync().GetAwaiter().GetResult();
        Port = new Uri(_app.Urls.First()).Port;
    }

    public void Dispose()
    {
        _app?.StopAsync().GetAwaiter().GetResult();
        _app?.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }

    IResult Handle(HttpContext context)
    {
        string? function = context.Request.Query["Function"];
        string? input = context.Request.Query["Input"];
        lock (_lock)
        {
            if (string.IsNullOrEmpty(function))
                return Results.Text(State().ToString(), "text/xml");
            _calls.Add(new Call(function, input, context.Request.QueryString.Value ?? ""));

            if (function.Equals("OverlayInputAllOff", StringComparison.OrdinalIgnoreCase))
            {
                Array.Clear(_overlays);
                return Done();
            }
            var match = Regex.Match(function, "^OverlayInput([1-4])(In|Out|Off)?$", RegexOptions.IgnoreCase);
            if (!match.Success)
                return Results.Text("Function not found", statusCode: 500);
            int channel = int.Parse(match.Groups[1].Value) - 1;
            string action = match.Groups[2].Value.ToLowerInvariant();
            if (action is "out" or "off")
            {
                _overlays[channel] = 0;
                return Done();
            }
            // Input must be a number from 1 to the input count here, while vMix's API also accepts
            // an input's title or key.
            if (!int.TryParse(input, out int number) || number < 1 || number > _inputs)
                return Results.Text("Input not found", statusCode: 500);
            // Without In the function toggles: the same input again takes the overlay off.
            _overlays[channel] = action == "" && _overlays[channel] == number ? 0 : number;
            return Done();
        }
    }

    static IResult Done() => Results.Text("Function completed successfully.");

    /// <summary>
    /// The XML holds only inputs, overlays, preview and active, with preview and active fixed at 1;
    /// vMix's own state XML carries more elements, such as its version and edition.
    /// </summary>
    XElement State() =>
        new XElement("vmix",
            new XElement("inputs", Enumerable.Range(1, _inputs).Select(n =>
                new XElement("input", new XAttribute("number", n), new XAttribute("type", "Capture"), new XAttribute("title", $"Camera {n}"), $"Camera {n}"))),
            new XElement("overlays", _overlays.Select((number, i) =>
                new XElement("overlay", new XAttribute("number", i + 1), number == 0 ? null : number))),
            new XElement("preview", 1),
            new XElement("active", 1));
}

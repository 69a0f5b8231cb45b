// Stands in for an HTTP-CGI PTZ camera driven by TelmelorCameraLibrary (007): it records every GET
// (path and query, as sent) with the Basic credentials it carried, and answers 200. Given a user
// and password, it answers 401 with a short body to requests that carry other credentials.
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace StandIns;

/// <summary>
/// Port stays 0 until Start has returned. Each GET is added to Received under a lock, and Received
/// hands back a copy. RequestTaken fires inside the handler, before the reply is written.
/// </summary>
public sealed record CgiCameraRequest(string PathAndQuery, string? Username, string? Password);

public sealed class CgiCameraStandIn : IStandIn
{
    private readonly int _requestedPort;
    private readonly string? _username;
    private readonly string? _password;
    private readonly List<CgiCameraRequest> _received = new();
    private WebApplication? _app;

    public CgiCameraStandIn(int port = 0, string? username = null, string? password = null)
    {
        _requestedPort = port;
        _username = username;
        _password = password;
    }

    public int Port { get; private set; }

    /// <summary>Raised for each request taken, with the status it is answered with.</summary>
    public event Action<CgiCameraRequest, int>? RequestTaken;

    public IReadOnlyList<CgiCameraRequest> Received
    {
        get { lock (_received) return _received.ToList(); }
    }

    public void Start()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{_requestedPort}");
        builder.Logging.ClearProviders();
        _app = builder.Build();
        _app.MapGet("/{**path}", (HttpContext context) =>
        {
            var (username, password) = BasicCredentials(context.Request.Headers.Authorization.ToString());
            var request = new CgiCameraRequest(context.Request.Path.Value + context.Request.QueryString.Value, username, password);
            lock (_received)
                _received.Add(request);
            bool refused = _username != null && (username != _username || password != _password);
            RequestTaken?.Invoke(request, refused ? StatusCodes.Status401Unauthorized : StatusCodes.Status200OK);
            if (refused)
            {
                context.Response.Headers.WWWAuthenticate = "Basic realm=\"camera\"";
                return Results.Text("401 Unauthorized", statusCode: StatusCodes.Status401Unauthorized);
            }
            return Results.Text("OK");
        });
        _app.StartAsync().GetAwaiter().GetResult();
        Port = new Uri(_app.Urls.First()).Port;
    }

    private static (string?, string?) BasicCredentials(string header)
    {
        if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            return (null, null);
        string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim())).Split(':', 2);
        return (pair[0], pair.Length > 1 ? pair[1] : null);
    }

    public void Dispose()
    {
        _app?.StopAsync().GetAwaiter().GetResult();
        _app?.DisposeAsync().AsTask().GetAwaiter().GetResult();
        _app = null;
    }
}

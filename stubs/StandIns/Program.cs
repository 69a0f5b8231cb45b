// Runs one stand-in by hand: dotnet run --project stubs/StandIns -- <name> [port]
using StandIns;

var name = args.Length > 0 ? args[0].ToLowerInvariant() : "";
int? port = args.Length > 1 ? int.Parse(args[1]) : null;

IStandIn? standIn = name switch
{
    "centralunit" => new CentralUnitStandIn(port ?? 10166),
    "session" => SessionServerStandIn.WithSampleSession(port ?? 80),
    "cgicamera" => new CgiCameraStandIn(port ?? 8080),
    "onvifcamera" => new OnvifCameraStandIn(port ?? 81),
    "vmix" => new VMixStandIn(port ?? 8088),
    "mongodb" => new MongoStandIn(port ?? 27017),
    "updateserver" => new UpdateServerStandIn(port ?? 5000, "TESTCODE"),
    _ => null
};

if (standIn is null)
{
    Console.Error.WriteLine("usage: dotnet run --project stubs/StandIns -- <name> [port]");
    return 1;
}

using (standIn)
{
    standIn.Start();
    // A release newer than the app's own version, so the app offers its update window.
    if (standIn is UpdateServerStandIn updateServer)
        await updateServer.PublishRelease("2.0.0", "package.zip", "sample package"u8.ToArray(), "sample release");
    Console.WriteLine($"{name} listening on 127.0.0.1:{standIn.Port}; Ctrl+C stops it");
    var stop = new ManualResetEventSlim();
    Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
    stop.Wait();
}
return 0;

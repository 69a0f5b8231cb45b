// Runs one stand-in by hand: dotnet run --project stubs/StandIns -- <name> [port]
// (cgicamera: [port] [user password], admin / admin by default). Commands, one a line, on the
// console act as the desks (centralunit) or the session's operator (session); see Command below.
using System.Globalization;
using System.Runtime.InteropServices;
using StandIns;

var name = args.Length > 0 ? args[0].ToLowerInvariant() : "";
int? port = args.Length > 1 ? int.Parse(args[1]) : null;

IStandIn? standIn = name switch
{
    "centralunit" => new CentralUnitStandIn(port ?? 10166),
    "session" => SessionServerStandIn.WithSampleSession(port ?? 80),
    "cgicamera" => new CgiCameraStandIn(port ?? 8080, args.Length > 3 ? args[2] : "admin", args.Length > 3 ? args[3] : "admin"),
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
    if (standIn is CgiCameraStandIn camera)
        camera.RequestTaken += (request, status) => Console.WriteLine($"{status} GET {request.PathAndQuery} as {request.Username}");
    standIn.Start();
    // A release newer than the app's own version, so the app offers its update window.
    if (standIn is UpdateServerStandIn updateServer)
        await updateServer.PublishRelease("2.0.0", "package.zip", "sample package"u8.ToArray(), "sample release");
    Console.WriteLine($"{name} listening on 127.0.0.1:{standIn.Port}; Ctrl+C or SIGTERM stops it");
    var stop = new ManualResetEventSlim();
    Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
    using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; stop.Set(); });
    // The end of input ends only the reading: the stand-in goes on until it is stopped.
    _ = Task.Run(() =>
    {
        for (string? line; (line = Console.ReadLine()) != null;)
            if (line.Split(' ', StringSplitOptions.RemoveEmptyEntries) is { Length: > 0 } words)
                Console.WriteLine(Command(standIn, words));
    });
    stop.Wait();
}
return 0;

// centralunit: telegram <method hex> <state hex> <value>, card <microphone> <number>, online <microphone>, drop
// session: vote <voteId> [presence], result, cancel, discussion <uid> <state>
static string Command(IStandIn standIn, string[] words)
{
    try
    {
        switch (standIn, words[0])
        {
            case (CentralUnitStandIn unit, "telegram"):
                unit.SendTelegram(byte.Parse(words[1], NumberStyles.HexNumber), byte.Parse(words[2], NumberStyles.HexNumber), int.Parse(words[3]));
                break;
            case (CentralUnitStandIn unit, "card"): unit.SendNfcCard(byte.Parse(words[1]), uint.Parse(words[2])); break;
            case (CentralUnitStandIn unit, "online"): unit.SetOnline(int.Parse(words[1])); break;
            case (CentralUnitStandIn unit, "drop"): unit.DropLink(); break;
            case (SessionServerStandIn session, "vote"): session.StartVote(int.Parse(words[1]), words.ElementAtOrDefault(2) == "presence"); break;
            case (SessionServerStandIn session, "result"): session.RequestVoteResult(); break;
            case (SessionServerStandIn session, "cancel"): session.CancelVote(); break;
            case (SessionServerStandIn session, "discussion"): session.PushDiscussion(int.Parse(words[1]), words[2]); break;
            default: return $"unknown command: {string.Join(' ', words)}";
        }
        return "done";
    }
    catch (Exception e)
    {
        return $"{words[0]}: {e.Message}";
    }
}

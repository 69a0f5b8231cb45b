// Watches one host with ICMP echo requests and prints every reply, then one blocking check.
// usage: dotnet run --project examples -- pinger [host=127.0.0.1] [seconds=5]
using Global.Pinger;

namespace Examples;

public static class PingerExample
{
    public static async Task<int> Run(string[] args)
    {
        string host = args.Length > 0 ? args[0] : "127.0.0.1";
        int seconds = args.Length > 1 ? int.Parse(args[1]) : 5;

        ICMP icmp = new(host);
        icmp.Events.PingResult += (_, e) => Console.WriteLine($"{e.Address}: {e.Status}, TTL {e.Ttl}, {e.RoundtripTime} ms");
        icmp.Events.EndpointMissing += (_, e) => Console.WriteLine($"{e.Endpoint} is missing");
        icmp.Events.EndpointReturn += (_, e) => Console.WriteLine($"{e.Endpoint} is back");

        icmp.Start();
        await Task.Delay(TimeSpan.FromSeconds(seconds));
        icmp.Stop();
        await Task.Delay(500); // a tick under way shares the Ping that IsReachable uses

        bool reachable = icmp.IsReachable();
        Console.WriteLine($"IsReachable({host}): {reachable}");
        return reachable ? 0 : 1;
    }
}

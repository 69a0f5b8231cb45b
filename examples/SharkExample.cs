// Records the traffic of the active wired adapter into rolling pcap files for a while.
// Needs Windows with npcap (the driver check asks WMI); elsewhere it says why it cannot run.
// usage: dotnet run --project examples -- shark <outputDirectory> [seconds=10] [maxFileBytes=10485760]
using System.Net.NetworkInformation;
using Common.Shark;

namespace Examples;

public static class SharkExample
{
    public static async Task<int> Run(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: shark <outputDirectory> [seconds=10] [maxFileBytes=10485760]");
            return 1;
        }
        int seconds = args.Length > 1 ? int.Parse(args[1]) : 10;

        SharkPcap shark = new(string.Empty, NetworkInterfaceType.Ethernet);
        bool ready = true;
        shark.Events.NoPcapDriver += (_, _) => { ready = false; Console.Error.WriteLine("npcap is not installed"); };
        shark.Events.NoInterfaceFind += (_, e) => { ready = false; Console.Error.WriteLine("no capture device for the adapter; available: " + string.Join(", ", e.AvailableInterface)); };
        shark.SetOutputDirectory(args[0]);
        if (args.Length > 2)
            shark.SetMaxFileSize(long.Parse(args[2]));
        try
        {
            shark.CheckDriver();
            shark.CheckInterface();
            if (!ready)
                return 1;
            shark.Capture();
            await Task.Delay(TimeSpan.FromSeconds(seconds));
            shark.Stop();
        }
        catch (Exception e) when (e is PlatformNotSupportedException or DllNotFoundException)
        {
            Console.Error.WriteLine($"cannot capture here: {e.Message}");
            return 1;
        }
        foreach (string file in Directory.GetFiles(args[0], "*.pcap"))
            Console.WriteLine($"{file}: {new FileInfo(file).Length} bytes");
        return 0;
    }
}

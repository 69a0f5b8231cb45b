// Drives an HTTP-CGI PTZ camera: a short move, a zoom, then stores and recalls a preset.
// The library reads the CGI endpoints from appsettings.json (section Settings) in the working
// directory; the examples' output folder holds one, used when the working directory has none.
// usage: dotnet run --project examples -- cameracgi <ip> <port> <user> <password> [preset=3]
// e.g. against the stand-in: dotnet run --project stubs/StandIns -- cgicamera 8080
//      then: dotnet run --project examples -- cameracgi 127.0.0.1 8080 admin admin
// The library logs and swallows what goes wrong on the wire: its first error ends the example with exit code 1.
using NLog;
using TelmelorCameraLibrary;

namespace Examples;

public static class CameraCgiExample
{
    public static async Task<int> Run(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: cameracgi <ip> <port> <user> <password> [preset=3]");
            return 1;
        }
        int preset = args.Length > 4 ? int.Parse(args[4]) : 3;
        if (!File.Exists("appsettings.json"))
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

        var errors = new LoggedErrors();
        TelmelorCamera camera = new(args[0], int.Parse(args[1]), args[2], args[3], LogManager.GetLogger("CameraCgi"));
        try
        {
            await camera.MoveLeft(12, 10);
            await Task.Delay(500);
            await camera.MoveStop();
            await camera.ZoomIn();
            await Task.Delay(500);
            await camera.ZoomStop();
            camera.SetPosition(preset);
            await Task.Delay(500);
            camera.CallPosition(preset);
            await Task.Delay(500); // the recall is sent in the background
        }
        catch (Exception e) // a refusal (a non-200 answer) is thrown, not logged
        {
            Console.Error.WriteLine($"camera error: {e.Message}");
            return 1;
        }
        if (errors.Failed())
            return 1;
        Console.WriteLine($"moved, zoomed, stored and recalled preset {preset} on {camera.IpAddress}");
        return 0;
    }
}

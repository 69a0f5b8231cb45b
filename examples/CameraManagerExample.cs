// Drives ONVIF cameras through 002's TelmelorCameraManager (over 008): adds them, connects them
// (each is sent home), waits for ManagerReady, pans the first one left for a second, stores and
// recalls preset 1 and logs each camera's device information.
// Usage: dotnet run --project examples -- cameramanager <address>[,<address>...] [port=81] [user=admin] [password=admin]
// Against the stand-in: dotnet run --project stubs/StandIns -- onvifcamera 8081
//                       dotnet run --project examples -- cameramanager 127.0.0.1 8081
// 008 logs and swallows what goes wrong on the wire: its first error ends the example with exit code 1.
using NLog;
using Telmelor.Camera.Manager;

namespace Examples;

public static class CameraManagerExample
{
    public static async Task<int> Run(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: cameramanager <address>[,<address>...] [port] [user] [password]");
            return 1;
        }
        var errors = new LoggedErrors();
        var addresses = args[0].Split(',');
        var manager = new TelmelorCameraManager(true, LogManager.GetLogger("CameraManager"))
        {
            Port = args.Length > 1 ? int.Parse(args[1]) : 81,
            Username = args.Length > 2 ? args[2] : "admin",
            Password = args.Length > 3 ? args[3] : "admin",
        };
        var ready = new TaskCompletionSource();
        manager.Events.ManagerReady += (_, _) => ready.TrySetResult();

        await manager.AddCameras(addresses, forceHome: true);
        if (errors.Failed())
            return 1;
        await ready.Task.WaitAsync(TimeSpan.FromSeconds(30));
        Console.WriteLine($"ManagerReady: {addresses.Length} camera(s) connected");

        await manager.MoveLeft(addresses[0]);
        await Task.Delay(1000);
        await manager.MoveStop(addresses[0]);
        manager.SetPosition(addresses[0], 1);
        await Task.Delay(500);
        manager.CallPosition(addresses[0], 1);
        manager.TestCamera();
        await Task.Delay(1000);
        if (errors.Failed())
            return 1;
        Console.WriteLine($"{addresses[0]}: moved left, stopped, preset 1 stored and recalled");
        return 0;
    }
}

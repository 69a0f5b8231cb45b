// Runs one example: dotnet run --project examples -- <name> [arguments]
var name = args.Length > 0 ? args[0].ToLowerInvariant() : "";
// Everything after the example name goes to the example, so each Run sees its own arguments from
// index 0.
var rest = args.Skip(1).ToArray();

// The name was lowercased, so matching ignores case; unknown or missing names give null.
Func<string[], Task<int>>? example = name switch
{
    "pinger" => Examples.PingerExample.Run,
    "cameracgi" => Examples.CameraCgiExample.Run,
    "shark" => Examples.SharkExample.Run,
    "cameramanager" => Examples.CameraManagerExample.Run,
    "dataaccesslayer" => Examples.DataAccessLayerExample.Run,
    _ => null
};

if (example is null)
{
    Console.Error.WriteLine("usage: dotnet run --project examples -- <name> [arguments]");
    return 1;
}
// The example's result becomes the process exit code.
return await example(rest);

// Keeps the errors the camera libraries log through NLog (they log and swallow what goes wrong on
// the wire), so an example can end with exit code 1 and the first of them.
using NLog;
using NLog.Targets;

namespace Examples;

internal sealed class LoggedErrors
{
    private readonly MemoryTarget _errors = new() { Layout = "${message} ${exception:format=message}" };

    public LoggedErrors() =>
        LogManager.Setup().LoadConfiguration(c => c.ForLogger().FilterMinLevel(LogLevel.Error).WriteTo(_errors));

    /// <summary>Writes the first logged error, if any, and tells whether there was one.</summary>
    public bool Failed()
    {
        if (_errors.Logs.Count > 0)
            Console.Error.WriteLine($"camera error: {_errors.Logs[0]}");
        return _errors.Logs.Count > 0;
    }
}

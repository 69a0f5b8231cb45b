/*
 * Builds the settings route, e.g. a run id of Guid.Empty gives
 * "api/app-logs/settings/event-run/00000000-0000-0000-0000-000000000000".
 */
namespace SelvaFen.Client.Components.AppLogs.Models;

internal class AppLogsEndpoints
{
    private string Base = "api/app-logs/settings";

    public string SendSettings(Guid eventRunId)
    {
        return Base + "/event-run/" + eventRunId.ToString();
    }
}

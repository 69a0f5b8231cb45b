/*
 * Contract for posting settings and device logs; in the shown implementation each call yields true
 * only on a success status.
 */
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;

namespace SelvaFen.Client.Components.AppLogs.Interface;

public interface IAppLogsComponent
{
    Task<bool> SendSettings(SettingsCollectionRequest request);
    Task<bool> SendDeviceLog(DeviceCollectionItemCreateRequest request);
}

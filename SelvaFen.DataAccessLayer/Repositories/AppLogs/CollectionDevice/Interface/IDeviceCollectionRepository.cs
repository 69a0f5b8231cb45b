/*
 * Declares the async contract for device log items that belong to an event run. Items are created
 * under an event run id, updated from a request, and read per event run or all at once. Handshake
 * items are read by token or by event run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice.Interface
{
    //Repozytorium dla obsługi dokumentu logu eventów (logi przechowuje w analogiczniej nazwie kolekcji: EventRun z Id EventRunu)
    public interface IDeviceCollectionRepository
    {
        /// <summary>
        /// The eventRunId links the new item to its run. Update takes no run id, so its request
        /// alone identifies the item.
        /// </summary>
        Task<DeviceCollectionItem> Create(Guid eventRunId, DeviceCollectionItemCreateRequest request);

        Task<DeviceCollectionItem> Update(DeviceCollectionItemUpdateRequest request);

        Task<IEnumerable<DeviceCollectionItem>> GetAllByEventId(Guid eventRunId);

        Task<IEnumerable<DeviceCollectionItem>> GetAllAsync();

        Task<IEnumerable<HandshakeDeviceItem>> GetHanshakesByToken(string Token);

        Task<IEnumerable<HandshakeDeviceItem>> GetHandShakeByEventId(Guid eventRunId);
    }
}

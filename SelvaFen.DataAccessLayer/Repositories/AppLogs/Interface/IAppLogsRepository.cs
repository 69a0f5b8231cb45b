using SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.Interface
{
    /// <summary>
    /// Single entry point that exposes the per-area log repositories, so callers depend on one
    /// interface.
    /// </summary>
    public interface IAppLogsRepository
    {
        //Repozytorium dla obsługi BlobItem (Załączników logu)
        IAppLogsBlobRepository BlobRepository { get; }

        //Repozytorium dla obsługi typów BlobItem (Załączników logu)
        IAppLogsBlobTypeRepository BlobTypeRepository { get; }

        //Repozytorium dla obsługi Szczególowych logów EventRun
        IDeviceCollectionRepository DeviceCollectionRepository { get; }

        //Repozytorium dla obsługi ustawień aplikacji dla device
        ISettingsRepository SettingsRepository { get; }

        //Repozytorium dla obsługi EventRun
        IEventRunRepository EventRun { get;  }


    }
}

/*
 * Gathers the app-log sub-repositories behind one object, building each of them once in the
 * constructor. The blob, blob-type and event-run repositories share the relational context given
 * to the base class. The device-collection and settings repositories get only the MongoDB
 * configuration and open their own connections. Callers reach every store through the get-only
 * properties.
 */
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Blob.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.BlobType.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.EventRun.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs
{
    internal class AppLogsRepository : BaseRepository, IAppLogsRepository
    {
        /// <summary>
        /// Kept only so it can be handed to the NoSQL repositories; no other member reads it.
        /// </summary>
        private readonly MongoDBConfig Config;

        public IAppLogsBlobRepository BlobRepository { get; private set; }
        public IAppLogsBlobTypeRepository BlobTypeRepository { get; private set; }
        public IEventRunRepository EventRun { get; private set; }
        public IDeviceCollectionRepository DeviceCollectionRepository { get; private set; }
        public ISettingsRepository SettingsRepository { get; private set; }

        public AppLogsRepository(TelmelorContext dbContext, MongoDBConfig config) : base(dbContext)
        {
            Config = config;
            // These three get this.dbContext, the base class's context, so their changes go
            // through the same context instance as this repository.
            BlobRepository = new AppLogsBlobRepository(this.dbContext);
            BlobTypeRepository = new AppLogsBlobTypeRepository(this.dbContext);
            // Each of these constructs its own Mongo client from Config, so building an
            // AppLogsRepository also connects to and indexes those collections.
            DeviceCollectionRepository = new DeviceCollectionRepository(Config);
            SettingsRepository = new SettingsRepository(Config);
            EventRun = new EventRunRepository(this.dbContext);
        }
    }
}

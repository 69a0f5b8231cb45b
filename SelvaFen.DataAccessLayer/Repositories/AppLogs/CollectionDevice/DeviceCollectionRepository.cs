/*
 * The constructor opens the database once; each per-run method reaches a run's entries through
 * GetCollection, which builds the collection name from the event-run Guid. The two cross-run reads
 * go through FindInAllRuns, which lists the database's collections and gathers matches from each
 * one whose name carries the prefix. ToItem and ToHandshake turn stored documents into the
 * returned shapes.
 */
using MongoDB.Driver;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Collections;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.CollectionDevice
{
    /// <summary>
    /// Stores device log entries in MongoDB, in the server and database of the SettingsCollection
    /// section, one collection per event run named "EventRun" + the run's id.
    /// </summary>
    internal class DeviceCollectionRepository : BaseNoSqlRepository, IDeviceCollectionRepository
    {
        /// <summary>
        /// FindInAllRuns treats every collection whose name starts with this text as an event run;
        /// changing it hides the collections written under the old prefix.
        /// </summary>
        private const string CollectionPrefix = "EventRun";
        /// <summary>
        /// Type value that marks a handshake entry; both handshake queries filter on it.
        /// </summary>
        private const string HandshakeType = "Handshake";
        private readonly IMongoDatabase Database;

        public DeviceCollectionRepository(MongoDBConfig config) : base(config)
        {
            // Only the connection string and database name are read; the section's CollectionName
            // is not used, since each run gets its own collection.
            var client = new MongoClient(Config.SettingsCollection.ConnectionString);
            Database = client.GetDatabase(Config.SettingsCollection.DatabaseName);
        }

        public async Task<DeviceCollectionItem> Create(Guid eventRunId, DeviceCollectionItemCreateRequest request)
        {
            var item = new DeviceCollection()
            {
                EventRunId = eventRunId,
                Token = request.Token,
                Kid = request.Kid,
                Rid = request.Rid,
                Timestamp = request.Timestamp,
                Type = request.Type,
                Entry = request.Entry
            };
            // MongoDB creates the run's collection on the first insert, and the driver fills
            // item.Id with the new ObjectId, so ToItem returns the entry with its Id.
            await GetCollection(eventRunId).InsertOneAsync(item);
            return ToItem(item);
        }

        /// <summary>
        /// Replaces the entry text; null when the run has no item with that id.
        /// </summary>
        public async Task<DeviceCollectionItem> Update(DeviceCollectionItemUpdateRequest request)
        {
            // Matches by Id only within the given run's collection; ReturnDocument.After makes the
            // result carry the new Entry, so an entry changed from "a" to "b" comes back with "b".
            var item = await GetCollection(request.EventRunId).FindOneAndUpdateAsync(
                Builders<DeviceCollection>.Filter.Eq(x => x.Id, request.Id),
                Builders<DeviceCollection>.Update.Set(x => x.Entry, request.Entry),
                new FindOneAndUpdateOptions<DeviceCollection>() { ReturnDocument = ReturnDocument.After });
            return item == null ? null! : ToItem(item);
        }

        public async Task<IEnumerable<DeviceCollectionItem>> GetAllByEventId(Guid eventRunId)
        {
            // Matches every document; a run id with no collection yields an empty list.
            var res = await GetCollection(eventRunId).FindAsync(_ => true);
            return (await res.ToListAsync()).Select(ToItem);
        }

        public async Task<IEnumerable<DeviceCollectionItem>> GetAllAsync()
        {
            // The empty filter loads every entry of every run into memory.
            return (await FindInAllRuns(Builders<DeviceCollection>.Filter.Empty)).Select(ToItem);
        }

        public async Task<IEnumerable<HandshakeDeviceItem>> GetHanshakesByToken(string Token)
        {
            // Both Type and Token must match.
            var filter = Builders<DeviceCollection>.Filter.Eq(x => x.Type, HandshakeType) & Builders<DeviceCollection>.Filter.Eq(x => x.Token, Token);
            return (await FindInAllRuns(filter)).Select(ToHandshake);
        }

        public async Task<IEnumerable<HandshakeDeviceItem>> GetHandShakeByEventId(Guid eventRunId)
        {
            var res = await GetCollection(eventRunId).FindAsync(x => x.Type == HandshakeType);
            return (await res.ToListAsync()).Select(ToHandshake);
        }

        #region Private functions
        private IMongoCollection<DeviceCollection> GetCollection(Guid eventRunId)
        {
            // For run id 1b4e28ba-2fa1-11d2-883f-0016d3cca427 the name is
            // "EventRun1b4e28ba-2fa1-11d2-883f-0016d3cca427", the Guid's default hyphenated form.
            return Database.GetCollection<DeviceCollection>(CollectionPrefix + eventRunId);
        }

        /// <summary>
        /// Runs the filter over every event-run collection of the database.
        /// </summary>
        private async Task<List<DeviceCollection>> FindInAllRuns(FilterDefinition<DeviceCollection> filter)
        {
            // The collections are queried one after another, so results come grouped by
            // collection, not sorted across runs.
            var names = await (await Database.ListCollectionNamesAsync()).ToListAsync();
            var items = new List<DeviceCollection>();
            foreach (var name in names.Where(x => x.StartsWith(CollectionPrefix)))
            {
                var res = await Database.GetCollection<DeviceCollection>(name).FindAsync(filter);
                items.AddRange(await res.ToListAsync());
            }
            return items;
        }

        /// <summary>
        /// Used by Create, Update and the two general reads; it copies all eight fields.
        /// </summary>
        private static DeviceCollectionItem ToItem(DeviceCollection x)
        {
            return new DeviceCollectionItem()
            {
                Id = x.Id,
                EventRunId = x.EventRunId,
                Token = x.Token,
                Kid = x.Kid,
                Rid = x.Rid,
                Timestamp = x.Timestamp,
                Type = x.Type,
                Entry = x.Entry
            };
        }

        /// <summary>
        /// Used only by the two handshake queries, whose filters already fix Type, so it is left
        /// out.
        /// </summary>
        private static HandshakeDeviceItem ToHandshake(DeviceCollection x)
        {
            return new HandshakeDeviceItem()
            {
                Id = x.Id,
                EventRunId = x.EventRunId,
                Token = x.Token,
                Kid = x.Kid,
                Rid = x.Rid,
                Timestamp = x.Timestamp,
                Entry = x.Entry
            };
        }
        #endregion
    }
}

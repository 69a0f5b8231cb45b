/*
 * Stores and reads settings snapshots in a MongoDB collection. The constructor opens the
 * collection named in the SettingsCollection section of the configuration and ensures an ascending
 * index on Token. Every method then shares that collection handle. Each method copies stored
 * documents field by field into SettingCollectionItem responses. List reads return an empty
 * sequence when nothing matches. Single-item reads throw ArgumentNullException instead. The
 * "newest" reads sort by Timestamp descending and keep only the first hit.
 */
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata.Ecma335;
using System.Threading.Tasks;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Collections;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;

namespace SelvaFen.DataAccessLayer.Repositories.AppLogs.Settings
{
    internal class SettingsRepository : BaseNoSqlRepository, ISettingsRepository
    {
        /// <summary>
        /// One collection handle per repository, used by every read and by Create.
        /// </summary>
        private readonly IMongoCollection<SettingsCollection> SettingsCollection;

        public SettingsRepository(MongoDBConfig config) : base(config)
        {
            // Connection string, database and collection name all come from Config, not from the
            // constructor parameter.
            var client = new MongoClient(Config.SettingsCollection.ConnectionString);
            var database = client.GetDatabase(Config.SettingsCollection.DatabaseName);
            SettingsCollection = database.GetCollection<SettingsCollection>(Config.SettingsCollection.CollectionName);

            var indexKeysDefinition = Builders<SettingsCollection>.IndexKeys.Ascending(x => x.Token);
            // Runs synchronously on every construction. Creating an index whose keys match an
            // existing one leaves it in place. The index is not unique, so many snapshots may
            // share one token, which is why GetByToken returns a list.
            SettingsCollection.Indexes.CreateOne(new CreateIndexModel<SettingsCollection>(indexKeysDefinition));
        }

        /// <summary>
        /// The event run id comes from the parameter, not the request. Every other field is copied
        /// from the request as given.
        /// </summary>
        public async Task<SettingCollectionItem> Create(Guid eventRunId, SettingsCollectionRequest request)
        {
            var item = new SettingsCollection()
            {
                AppVersion = request.AppVersion,
                Kid = request.Kid,
                Rid = request.Rid,
                EventRunId = eventRunId,
                Timestamp = request.Timestamp,
                Token = request.Token,
                Setting = request.Setting
            };
            await SettingsCollection.InsertOneAsync(item);

            // Id is read from item after InsertOneAsync, so the response carries the id the stored
            // document ended up with.
            return new SettingCollectionItem()
            {
                AppVersion = item.AppVersion,
                Kid = item.Kid,
                Rid = item.Rid,
                Timestamp = item.Timestamp,
                Token = item.Token,
                Setting = item.Setting,
                EventRunId = item.EventRunId,
                Id = item.Id,
            };
        }

        public async Task<IEnumerable<SettingCollectionItem>> GetAll()
        {
            // The always-true filter matches every document, so the whole collection is loaded
            // into memory before mapping.
            var res = await SettingsCollection.FindAsync(_ => true);
            var resList = await res.ToListAsync();
            // Select is lazy, but it runs over the in-memory list, so enumerating the result does
            // not query MongoDB again.
            return resList.Select(x => new SettingCollectionItem()
            {
                AppVersion = x.AppVersion,
                Id = x.Id,
                Timestamp = x.Timestamp,
                Kid = x.Kid,
                Rid = x.Rid,
                Setting = x.Setting,
                EventRunId = x.EventRunId,
                Token = x.Token
            });
        }

        public async Task<IEnumerable<SettingCollectionItem>> GetByEventRun(Guid eventRunId)
        {
            // A run with no snapshots yields an empty sequence, not an exception.
            var res = await SettingsCollection.FindAsync(x => x.EventRunId.Equals(eventRunId));
            var resList = await res.ToListAsync();
            return resList.Select(x => new SettingCollectionItem()
            {
                AppVersion = x.AppVersion,
                Id = x.Id,
                Timestamp = x.Timestamp,
                Kid = x.Kid,
                Rid = x.Rid,
                Setting = x.Setting,
                EventRunId = x.EventRunId,
                Token = x.Token
            });
        }

        public async Task<SettingCollectionItem> GetById(string id)
        {
            // Matches the string Id exactly; at most the first match is used.
            var res = await SettingsCollection.FindAsync(x => x.Id == id);
            var item = await res.FirstOrDefaultAsync();

            if (item == null) throw new ArgumentNullException();

            return new SettingCollectionItem()
            {
                AppVersion = item.AppVersion,
                Id = item.Id,
                Timestamp = item.Timestamp,
                Kid = item.Kid,
                Rid = item.Rid,
                Setting = item.Setting,
                EventRunId = item.EventRunId,
                Token = item.Token
            };
        }

        /// <summary>
        /// Served by the Token index built in the constructor; returns every snapshot for the token
        /// in the order the server returns them.
        /// </summary>
        public async Task<IEnumerable<SettingCollectionItem>> GetByToken(string Token)
        {
            var res = await SettingsCollection.FindAsync(x => x.Token == Token);
            var resList = await res.ToListAsync();
            return resList.Select(x => new SettingCollectionItem()
            {
                AppVersion = x.AppVersion,
                Id = x.Id,
                Timestamp = x.Timestamp,
                Kid = x.Kid,
                Rid = x.Rid,
                Setting = x.Setting,
                EventRunId = x.EventRunId,
                Token = x.Token
            });
        }

        public async Task<SettingCollectionItem> GetNewestByEventRun(Guid eventRunId)
        {
            // Descending order puts the latest Timestamp first. With snapshots stamped 10:00 and
            // 10:05, FirstOrDefaultAsync returns the 10:05 one. Equal timestamps leave the choice
            // to the server.
            var sort = Builders<SettingsCollection>.Sort.Descending(x => x.Timestamp);
            var options = new FindOptions<SettingsCollection>()
            {
                Sort = sort,
            };
            var res = await SettingsCollection.FindAsync(x => x.EventRunId.Equals(eventRunId), options);
            // A run without snapshots gives ArgumentNullException, as GetById does.
            var item = await res.FirstOrDefaultAsync();

            if (item == null) throw new ArgumentNullException();

            return new SettingCollectionItem()
            {
                AppVersion = item.AppVersion,
                Id = item.Id,
                Timestamp = item.Timestamp,
                Kid = item.Kid,
                Rid = item.Rid,
                Setting = item.Setting,
                EventRunId = item.EventRunId,
                Token = item.Token
            };
        }

        public async Task<SettingCollectionItem> GetNewestByToken(string Token)
        {
            // Same newest-first sort as GetNewestByEventRun, but filtered on Token, which the
            // index covers.
            var sort = Builders<SettingsCollection>.Sort.Descending(x => x.Timestamp);
            var options = new FindOptions<SettingsCollection>() {
                Sort = sort,
            };
            var res = await SettingsCollection.FindAsync(x => x.Token == Token, options);
            // When the token has no snapshots, ArgumentNullException is thrown.
            var item = await res.FirstOrDefaultAsync();

            if (item == null) throw new ArgumentNullException();

            return new SettingCollectionItem()
            {
                AppVersion = item.AppVersion,
                Id = item.Id,
                Timestamp = item.Timestamp,
                Kid = item.Kid,
                Rid = item.Rid,
                Setting = item.Setting,
                EventRunId = item.EventRunId,
                Token = item.Token
            };
        }
    }
}

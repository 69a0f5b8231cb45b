/*
 * Base class that keeps a MongoDB configuration in the protected Config field for derived
 * repositories to read.
 */
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;

namespace SelvaFen.DataAccessLayer.Repositories.Interface
{
    internal abstract class BaseNoSqlRepository
    {
        protected readonly MongoDBConfig Config;
        public BaseNoSqlRepository(MongoDBConfig config)
        {
            Config = config;
        }
    }
}

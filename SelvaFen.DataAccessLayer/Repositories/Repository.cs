/*
 * Groups the data repositories behind one IRepository object that callers use to reach all stored
 * data. The constructor builds each sub-repository once and hands every one the same
 * TelmelorContext. Only the logs repository also receives the MongoDB configuration.
 */
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers;
using SelvaFen.DataAccessLayer.Repositories.AppLogs.Interface;
using SelvaFen.DataAccessLayer.Repositories.I18n.Language.Interface;
using SelvaFen.DataAccessLayer.Repositories.Integration.Interface;
using SelvaFen.DataAccessLayer.Repositories.Interface;
using SelvaFen.DataAccessLayer.Repositories.Resource.Interface;
using SelvaFen.DataAccessLayer.Repositories.ResourceType.Interface;

namespace SelvaFen.DataAccessLayer.Repositories
{
    public class Repository : IRepository
    {
        private readonly TelmelorContext dbContext;
        private readonly MongoDBConfig Config;
        /// <summary>
        /// Each property is set once in the constructor, and the private setters keep callers from
        /// replacing it.
        /// </summary>
        public ILanguageRepository Language { get; private set; }
        public IIntegrationRepository Integration { get; private set; }
        public IAppLogsRepository AppLogs { get; private set; }
        public IResourceRepository Resource { get; private set; }
        public IResourceTypeRepository ResourceType { get; private set; }
        /// <summary>
        /// All five repositories share one context, so a SaveChangesAsync call made through any of
        /// them also saves changes tracked through the others.
        /// </summary>
        public Repository(TelmelorContext dbContext, MongoDBConfig config)
        {
            this.dbContext = dbContext;
            Config = config;
            Language = new I18n.Language.LanguageRepository(this.dbContext);
            this.Integration = new Integration.IntegrationRepository(this.dbContext);
            this.AppLogs = new AppLogs.AppLogsRepository(this.dbContext, Config);
            this.Resource = new Resource.ResourceRepository(this.dbContext);
            this.ResourceType = new ResourceType.ResourceTypeRepository(this.dbContext);
        }
    }
}

namespace SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers
{
    /// <summary>
    /// MongoDB connection settings of the app-log repositories. The settings snapshots go to
    /// SettingsCollection; the device logs use the same server and database, one collection per
    /// event run.
    /// </summary>
    public class MongoDBConfig
    {
        public MongoDBCollectionConfig SettingsCollection { get; set; } = new MongoDBCollectionConfig();
    }
}

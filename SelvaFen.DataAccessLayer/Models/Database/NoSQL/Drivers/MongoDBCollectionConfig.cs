namespace SelvaFen.DataAccessLayer.Models.Database.NoSQL.Drivers
{
    /// <summary>
    /// Where one collection lives: server connection string, database and collection name.
    /// </summary>
    public class MongoDBCollectionConfig
    {
        public string ConnectionString { get; set; } = string.Empty;
        public string DatabaseName { get; set; } = string.Empty;
        public string CollectionName { get; set; } = string.Empty;
    }
}

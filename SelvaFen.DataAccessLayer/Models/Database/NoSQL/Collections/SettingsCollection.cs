/*
 * The MongoDB document for one settings snapshot, stored in the collection that
 * MongoDBConfig.SettingsCollection names.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace SelvaFen.DataAccessLayer.Models.Database.NoSQL.Collections
{
    /// <summary>
    /// A settings snapshot document; Id is assigned by the driver on insert.
    /// </summary>
    public class SettingsCollection
    {
        /// <summary>
        /// Id is a string in C# but stored as a BSON ObjectId, so any value set here must be a
        /// valid 24-hex-digit ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string? Id { get; set; }
        public string? AppVersion { get; set; }
        public int Kid { get; set; }
        public int Rid { get; set; }
        /// <summary>
        /// Stored in the standard Guid binary form, so other readers of the document see the same
        /// Guid.
        /// </summary>
        [BsonGuidRepresentation(GuidRepresentation.Standard)]
        public Guid EventRunId { get; set; }
        public DateTime Timestamp { get; set; }
        public string Token { get; set; } = string.Empty;
        public string? Setting { get; set; }
    }
}

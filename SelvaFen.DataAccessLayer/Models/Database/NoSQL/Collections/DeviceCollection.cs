using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace SelvaFen.DataAccessLayer.Models.Database.NoSQL.Collections
{
    /// <summary>
    /// A device log document, stored in the collection of its event run; Id is assigned by the
    /// driver on insert. Type names the log category ("Handshake" for handshakes).
    /// </summary>
    public class DeviceCollection
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string? Id { get; set; }
        [BsonGuidRepresentation(GuidRepresentation.Standard)]
        public Guid EventRunId { get; set; }
        public string Token { get; set; } = string.Empty;
        public int Kid { get; set; }
        public int Rid { get; set; }
        public DateTime Timestamp { get; set; }
        public string Type { get; set; } = string.Empty;
        public string? Entry { get; set; }
    }
}

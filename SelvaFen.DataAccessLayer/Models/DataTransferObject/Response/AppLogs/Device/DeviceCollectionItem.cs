/*
 * DeviceCollectionRepository returns one of these per device log entry, copying every field of the
 * stored DeviceCollection document, with Id as the ObjectId in string form.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device
{
    /// <summary>
    /// One stored device log entry.
    /// </summary>
    public class DeviceCollectionItem
    {
        public string? Id { get; set; }
        public Guid EventRunId { get; set; }
        public string? Token { get; set; }
        public int Kid { get; set; }
        public int Rid { get; set; }
        public DateTime Timestamp { get; set; }
        public string? Type { get; set; }
        public string? Entry { get; set; }
    }
}

/*
 * Has the same fields as the stored SettingsCollection document, with Id as the ObjectId in string
 * form; unlike the request, it carries the EventRunId of its run.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.Device
{
    /// <summary>
    /// One stored settings snapshot.
    /// </summary>
    public class SettingCollectionItem
    {
        public string? Id { get; set; }
        public string? AppVersion { get; set; }
        public int Kid { get; set; }
        public int Rid { get; set; }
        public Guid EventRunId { get; set; }
        public DateTime Timestamp { get; set; }
        public string? Token { get; set; }
        public string? Setting { get; set; }
    }
}

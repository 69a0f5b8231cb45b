/*
 * Carries one settings snapshot from an application instance; its fields match SettingsCollection
 * except Id and EventRunId, which only the stored document has.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs
{
    /// <summary>
    /// A settings snapshot of an application instance.
    /// </summary>
    public class SettingsCollectionRequest
    {
        public string? AppVersion { get; set; }
        public int Kid { get; set; }
        public int Rid { get; set; }
        public DateTime Timestamp { get; set; }
        public string Token { get; set; } = string.Empty;
        public string? Setting { get; set; }
    }
}

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs
{
    /// <summary>
    /// A device log entry of an event run; Type names the log category (e.g. "Device", "Handshake").
    /// </summary>
    public class DeviceCollectionItemCreateRequest
    {
        public string Token { get; set; } = string.Empty;
        public int Kid { get; set; }
        public int Rid { get; set; }
        public DateTime Timestamp { get; set; }
        public string Type { get; set; } = string.Empty;
        public string? Entry { get; set; }
    }
}

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs
{
    /// <summary>
    /// A new event run of an application instance.
    /// </summary>
    public class EventRunRequestCreated
    {
        public int Kid { get; set; }
        public int Rid { get; set; }
        public string Token { get; set; } = string.Empty;
        public string? LocalIp { get; set; }
        public string Hostname { get; set; } = string.Empty;
    }
}

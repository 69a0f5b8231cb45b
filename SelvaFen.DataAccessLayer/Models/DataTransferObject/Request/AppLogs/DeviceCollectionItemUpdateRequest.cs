namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs
{
    /// <summary>
    /// New entry text of the log item Id in the collection of the event run EventRunId.
    /// </summary>
    public class DeviceCollectionItemUpdateRequest
    {
        public string Id { get; set; } = string.Empty;
        public Guid EventRunId { get; set; }
        public string? Entry { get; set; }
    }
}

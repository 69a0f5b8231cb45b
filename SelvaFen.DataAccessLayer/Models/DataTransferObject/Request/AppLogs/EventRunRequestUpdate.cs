namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs
{
    /// <summary>
    /// New name and description of the event run Id.
    /// </summary>
    public class EventRunRequestUpdate
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}

/*
 * One event run: Kid, Rid, Token, LocalIp and Hostname match EventRunRequestCreated, Name and
 * Description are the fields EventRunRequestUpdate sets, and Id is what that update addresses.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun
{
    /// <summary>
    /// One event run.
    /// </summary>
    public class EventRunResponseItem
    {
        public Guid Id { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
        public int Kid { get; set; }
        public int Rid { get; set; }
        public string? Token { get; set; }
        public string? LocalIp { get; set; }
        public string? Hostname { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
    }
}

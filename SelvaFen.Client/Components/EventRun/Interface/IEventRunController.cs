/*
 * Contract for creating an event run; the shown implementation returns null when the server
 * rejects the request.
 */
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.AppLogs;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.AppLogs.EventRun;

namespace SelvaFen.Client.Components.EventRun.Interface;

public interface IEventRunController
{
    Task<EventRunResponseItem> Create(EventRunRequestCreated request);
}

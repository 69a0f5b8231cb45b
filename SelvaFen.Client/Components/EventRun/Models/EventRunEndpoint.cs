/*
 * Builds the event run routes from one base, placing ids as Guid strings, e.g. Update(id) gives
 * "api/event-run/{id}/update". GetAllByToken inserts the token text as it is, without URL
 * encoding.
 */
namespace SelvaFen.Client.Components.EventRun.Models;

public class EventRunEndpoint
{
    private string Base = "api/event-run";
    public string GetBase() => Base;
    public string GetAllByToken(string token) => Base + "/by-token/" + token;
    public string Create() => Base + "/create";
    public string GetById(Guid id) => Base + "/" + id.ToString();
    public string Update(Guid id) => Base + "/" + id.ToString() + "/update"; 
    public string Delete(Guid id)=> Base + "/" + id.ToString() + "/delete";
}

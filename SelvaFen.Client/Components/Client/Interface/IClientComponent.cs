/*
 * Internal contract for the shared HTTP state that every component uses to build requests and to
 * read the event run id.
 */
using SelvaFen.Client.Components.Auth.Models;

namespace SelvaFen.Client.Components.Client.Interface;

internal interface IClientComponent
{
    public Guid EventRunId { get; }
    HttpClient GetClient(int timeout = 10);
    void SetToken(string Token);

    void SetEventRunId(Guid eventRunId);
}

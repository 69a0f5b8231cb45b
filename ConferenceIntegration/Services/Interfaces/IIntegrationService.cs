/*
 * Contract for the integration service: IntegrationEvents plus asynchronous Connect, Disconnect
 * and ClosingApp operations.
 */
using ConferenceIntegration.Events;
using ConferenceIntegration.Models.Setting;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface IIntegrationService
    {
        IntegrationEvents Events { get; }
        Task Connect();
        Task Disconnect();
        Task ClosingApp();
    }
}

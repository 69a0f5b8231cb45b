/*
 * Contract for a component-status service that exposes AppEvents and an Init method.
 */
using ConferenceIntegration.Events.App;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface IApplicationComponentStatusService
    {
        AppEvents Events { get; }
        void Init();
    }
}

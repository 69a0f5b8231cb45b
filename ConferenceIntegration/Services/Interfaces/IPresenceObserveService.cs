/*
 * Contract for switching presence observation on or off.
 */
namespace ConferenceIntegration.Services.Interfaces
{
    public interface IPresenceObserveService
    {
        void Enable();
        void Disable();       
    }
}

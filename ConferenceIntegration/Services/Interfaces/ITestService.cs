/*
 * Test-mode contract built on IBaseService. It toggles voting, turns red and green diods on or off
 * per microphone or for all, and exits test mode.
 */
namespace ConferenceIntegration.Services.Interfaces
{
    public interface ITestService : IBaseService
    {

        void ToogleVoting();

        void TurnOnRedDiod(int micId);
        void TurnOnGreenDiod(int micId);

        void TurnOffDiods(int micId);
        void TurnOnAllRedDiods();
        void TurnOnAllGreenDiods();
        void TurnOffAllDiods();
        void ExitFromTestMode();
    }
}

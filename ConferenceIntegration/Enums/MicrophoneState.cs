/*
 * Three microphone states, with Pending between Off and On.
 */
namespace ConferenceIntegration.Enums
{
    public enum MicrophoneState
    {
        Off = 0,
        Pending = 1,
        On = 2
    }
}

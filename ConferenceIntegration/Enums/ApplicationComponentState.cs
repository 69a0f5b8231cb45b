/*
 * Connection lifecycle states, with values spaced by tens and Connecting placed at 21, next to
 * Connected.
 */
namespace ConferenceIntegration.Enums
{
    public enum ApplicationComponentState
    {
        Disconnected = 0,
        Disconnecting = 10,
        Connected = 20,
        Connecting = 21,
        Ready = 30,
    }
}

/*
 * Empty event data: raising the event is the whole signal.
 */
namespace ralreRo.WebSocketClient.Events.Args
{
    public class VoteCancelRequestArgs : EventArgs
    {
    }
}

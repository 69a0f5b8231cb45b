/*
 * Carries no data; raising the event signals that the socket disconnected.
 */
namespace ralreRo.WebSocketClient.Events.Args
{
    public class SocketDisconnectedArgs : EventArgs
    {
    }
}

/*
 * Carries no data; raising the event signals that the socket connected.
 */
namespace ralreRo.WebSocketClient.Events.Args
{
    public class SocketConnectedArgs : EventArgs
    {
    }
}

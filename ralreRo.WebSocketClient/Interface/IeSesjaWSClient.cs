using ralreRo.WebSocketClient.Events;

namespace ralreRo.WebSocketClient.Interface
{
    /// <summary>
    /// The session server's push channel. The address and room are set first; Connect throws a
    /// TimeoutException when the server cannot be reached. After a drop the client reconnects by
    /// itself until Disconnect is called. Events come on background threads.
    /// </summary>
    public interface IeSesjaWSClient
    {
        eSesjaWSEvents Events { get; }
        void SetConnectionParamater(string address, int rid);
        Task Connect();
        Task Disconnect();
    }
}

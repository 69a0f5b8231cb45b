/*
 * Carries the endpoint string that accompanies an EndpointReturn event.
 */
namespace Global.Pinger.Events.Args
{
    public class EndpointReturnArgs
    {
        public string Endpoint { get; private set; } = string.Empty;

        public EndpointReturnArgs(string endpoint)
        {
            this.Endpoint = endpoint;
        }
    }
}

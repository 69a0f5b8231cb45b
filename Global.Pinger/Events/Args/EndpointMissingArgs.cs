/*
 * Carries the endpoint string that accompanies an EndpointMissing event.
 */
namespace Global.Pinger.Events.Args
{
    public class EndpointMissingArgs
    {
        public string Endpoint { get; private set; } = string.Empty;

        public EndpointMissingArgs(string endpoint)
        {
            this.Endpoint = endpoint;
        }
    }
}

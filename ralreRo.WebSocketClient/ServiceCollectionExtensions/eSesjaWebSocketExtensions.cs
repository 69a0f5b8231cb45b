using ralreRo.WebSocketClient.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace ralreRo.WebSocketClient.ServiceCollectionExtensions
{
    public static class eSesjaWebSocketExtensions
    {
        public static IServiceCollection AddeSesjaWebSocket(this IServiceCollection services)
        {
            // A singleton, so the services that subscribe to its events hear the connection the
            // integration service opens.
            return services.AddSingleton<IeSesjaWSClient, eSesjaWSClient>();
        }
    }
}

using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace ralreRo.Rest.Client.ralreRoWebSocketExtensions
{
    /// <summary>
    /// Registration helper for dependency injection.
    /// </summary>
    public static class ralreRoApiExtensions
    {
        public static void AddeSesjaApi(this IServiceCollection services)
        {
            // A singleton, so the base address and code set on it apply to every consumer.
            services.AddSingleton<IeSesjaApi, ralreRoApi>();
        }
    }
}

/*
 * Registers ralreRoApi as a singleton IeSesjaApi, so every resolution from one container shares a
 * single instance.
 */
using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace ralreRo.Rest.Client
{
    public static class ralreRoApiExtensions
    {
        public static IServiceCollection AddeSesjaApi(this IServiceCollection services)
        {
            return services.AddSingleton<IeSesjaApi, ralreRoApi>();
        }
    }
}

using Microsoft.Extensions.DependencyInjection;
using vMix.Library.Interface;
using vMix.Library.Models;

namespace vMix.Library.Extensions
{
    public static class vMixLibraryExtensions
    {
        /// <summary>
        /// Registers one shared vMixSettings and the overlay client that reads it.
        /// </summary>
        public static IServiceCollection AddvMix(this IServiceCollection services)
        {
            services.AddSingleton<vMixSettings>();
            services.AddSingleton<IvMixLibraryOverlay, vMixLibraryOverlay>();
            return services;
        }
    }
}

using Common.Zipper.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace Common.Zipper.Extensions
{
    public static class ZipperExtensions
    {
        /// <summary>
        /// One shared archiver, so every subscriber hears about archives started anywhere.
        /// </summary>
        public static IServiceCollection AddZipper(this IServiceCollection services)
        {
            return services.AddSingleton<IArchiver, Archiver>();
        }
    }
}

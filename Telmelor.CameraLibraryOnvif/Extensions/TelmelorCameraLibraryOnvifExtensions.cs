/*
 * Registers the library in a dependency injection container. Both the camera factory and the
 * binding builder are registered as transient, so each resolution gets a new instance, and the
 * factory itself resolves the binding builder from the container.
 */
using Microsoft.Extensions.DependencyInjection;
using Telmelor.CameraLibraryOnvif.Components.Interfaces;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Interface;

namespace Telmelor.CameraLibraryOnvif.Extensions
{
    public static class TelmelorCameraLibraryOnvifExtensions
    {
        public static IServiceCollection AddTelmelorCameraOnvif(this IServiceCollection services)
        {
            services.AddTransient<ITelmelorCameraOnvif, TelmelorCameraOnvif>();
            services.AddTransient<ICommonComponents, CommonComponents>();
            return services;
        }
    }
}

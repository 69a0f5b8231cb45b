/*
 * Factory that creates camera components of a requested type. Each call builds a logger for that
 * type from the logger factory and resolves the binding builder from the service provider. It then
 * passes both, together with the camera settings, to the component's constructor.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Components.Interfaces;
using Telmelor.CameraLibraryOnvif.Interface;
using Telmelor.CameraLibraryOnvif.Models;

namespace Telmelor.CameraLibraryOnvif
{
    public sealed class TelmelorCameraOnvif : ITelmelorCameraOnvif
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger<TelmelorCameraOnvif> _logger;
 
        public TelmelorCameraOnvif(IServiceProvider serviceProvider, ILoggerFactory loggerFactory)
        {
            _serviceProvider = serviceProvider;
            _loggerFactory = loggerFactory;
            _logger = _loggerFactory.CreateLogger<TelmelorCameraOnvif>();
        }
        #region Metody do tworzenia obiektu camera

        /// <summary>
        /// Convenience overload that packs the separate values into a settings object, using the
        /// same defaults as VisCameraParametrize, and then delegates to the other overload.
        /// </summary>
        public T CreateComponnet<T>(string username, string password, string ipAddress, int port = 81, string profileToken = "MainProfileToken", string defaultTimeout = "PT1M") where T : BaseComponent
        {
            VisCameraParametrize cameraParametrize = new VisCameraParametrize(ipAddress, username, password, port, profileToken, defaultTimeout);
            return CreateComponnet<T>(cameraParametrize);
        }

        public T CreateComponnet<T>(VisCameraParametrize cameraParametrize) where T : BaseComponent
        {
            ILogger<T> logger = _loggerFactory.CreateLogger<T>();
            // Throws if AddTelmelorCameraOnvif was not called on the container.
            ICommonComponents commonComponents = _serviceProvider.GetRequiredService<ICommonComponents>();

            // Activator looks for a constructor that takes the logger, the common components and
            // the settings in that order, as VisManagementComponent declares. For a type without
            // such a constructor, this call throws MissingMethodException.
            return (T)Activator.CreateInstance(typeof(T), logger, commonComponents, cameraParametrize);
        }
        #endregion
    }
}

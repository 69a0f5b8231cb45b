using TelmelorCameraLibrary.Api.Client;
using TelmelorCameraLibrary.Api.Parser;
using TelmelorCameraLibrary.Api.Parser.Interface;
using TelmelorCameraLibrary.Api.PTZ;
using TelmelorCameraLibrary.Api.PTZ.Interface;
using TelmelorCameraLibrary.Struct.Camera;
using TelmelorCameraLibrary.Struct.Setting;

namespace TelmelorCameraLibrary.Api
{
    internal class CameraApi
    {
        /// <summary>
        /// Ustawienia biblioteki
        /// </summary>
        private readonly LibSetting Setting = null;
        /// <summary>
        /// Ustawienia kamery
        /// </summary>
        private readonly CameraSetting CameraSetting = null;
        /// <summary>
        /// Klient Api
        /// </summary>
        private ApiClient Client = null;

        /// <summary>
        /// Parser Endpointów
        /// </summary>
        private IEndpointParser EndpointParser = new EndpointParser();
        /// <summary>
        /// PTZ API (pan, tilt, zoom)
        /// </summary>
        public IPTZApi PTZ { get; private set; } = null;

        private readonly NLog.Logger Logger = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="CameraSetting"></param>
        /// <param name="Logger"></param>
        public CameraApi(LibSetting setting, CameraSetting CameraSetting, NLog.Logger Logger = null)
        {
            Setting = setting;
            this.CameraSetting = CameraSetting;
            this.Logger = Logger;
            Client = new ApiClient(Setting, this.CameraSetting, this.Logger);
            
            PTZ = new PTZApi(Setting, Client, this.Logger); 
        }
    }
}

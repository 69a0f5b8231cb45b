/*
 * Turns each pan, tilt, zoom, focus and preset command into one GET request. The endpoint string
 * for the command comes from the library's PTZ settings, EndpointParser appends the numeric
 * arguments with "&", and the result goes to ApiClient.GetRawAsync, whose returned stream is not
 * used. Exceptions raised by ApiClient for 422 and other non-200 statuses reach the caller of each
 * Task method, while transport failures come back as a null stream and pass unnoticed here. Speeds
 * and preset numbers go through unchanged, so any range checks must happen before these methods
 * are called.
 */
using System;
using System.Threading.Tasks;
using TelmelorCameraLibrary.Api.Client;
using TelmelorCameraLibrary.Api.Parser;
using TelmelorCameraLibrary.Api.Parser.Interface;
using TelmelorCameraLibrary.Api.PTZ.Interface;
using TelmelorCameraLibrary.Struct.Camera;
using TelmelorCameraLibrary.Struct.Setting;

namespace TelmelorCameraLibrary.Api.PTZ
{
    internal class PTZApi: IPTZApi
    {
        /// <summary>
        /// Ustawienia biblioteki
        /// </summary>
        private readonly LibSetting Setting = null;
        /// <summary>
        /// Klient Api
        /// </summary>
        private readonly ApiClient Client = null;
        private IEndpointParser EndpointParser = new EndpointParser();
        private readonly NLog.Logger Logger = null;
        /// <summary>
        /// Only references are stored; endpoint strings are read from Setting.Api.PTZ at each call,
        /// so changes made after construction affect later requests.
        /// </summary>
        public PTZApi(LibSetting setting, ApiClient client, NLog.Logger logger)
        {
            Setting = setting;
            Client = client;
            Logger = logger;
        }

        /// <summary>
        /// Patrzeć przed siebie (teleobiektyw)
        /// </summary>
        /// <returns></returns>
        public async Task FocusIn(int FocusSpeed = 5)
        {
            // Focus commands take one speed: FocusIn with the default 5 and endpoint setting "f"
            // requests "f&5".
            string request = EndpointParser.Get(Setting.Api.PTZ.FocusIn, FocusSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć przed siebie oddalić
        /// </summary>
        /// <returns></returns>
        public async Task FocusOut(int FocusSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PTZ.FocusOut, FocusSpeed);
            await Client.GetRawAsync(request);
            
        }


        /// <summary>
        /// Patrzeć przed siebie stop
        /// </summary>
        /// <returns></returns>
        public async Task FocusStop(int FocusSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PTZ.FocusStop, FocusSpeed);
            await Client.GetRawAsync(request);
            
        }


        /// <summary>
        /// Patrzeć w dół
        /// </summary>
        /// <returns></returns>
        public async Task MoveDown(int PanSpeed = 10, int TiltSpeed = 10)
        {
            // Move commands send pan speed, then tilt speed: MoveDown(10, 10) with endpoint "d"
            // requests "d&10&10".
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveDown, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w lewo
        /// </summary>
        /// <returns></returns>
        public async Task MoveLeft(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveLeft, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w prawo
        /// </summary>
        /// <returns></returns>
        public async Task MoveRight(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveRight, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Przestań patrzeć
        /// </summary>
        /// <returns></returns>
        public async Task MoveStop(int PanSpeed = 10, int TiltSpeed = 10)
        {
            // MoveStop still sends both speeds, so the stop endpoint receives the same "&pan&tilt"
            // suffix as the movement commands.
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveStop, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w górę
        /// </summary>
        /// <returns></returns>
        public async Task MoveUp(int PanSpeed = 10, int TiltSpeed = 10)
        {
        
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveUp, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Wróć do pozycji domowej
        /// </summary>
        /// <param name="PanSpeed"></param>
        /// <param name="TiltSpeed"></param>
        /// <returns></returns>
        public async Task MoveHome(int PanSpeed = 10, int TiltSpeed = 10)
        {

            // MoveHome uses the same two-speed shape as the other move commands.
            string request = EndpointParser.Get(Setting.Api.PTZ.MoveHome, PanSpeed, TiltSpeed);
            await Client.GetRawAsync(request);

        }

        /// <summary>
        /// Ustaw pozycję na danym numerze presetu
        /// </summary>
        /// <param name="Position">Nr presetu</param>
        /// <returns></returns>
        public async Task SetPosition(int Position)
        {

            // The preset number is the only argument: SetPosition(3) with endpoint "p" gives
            // "p&3".
            string request = EndpointParser.Get(Setting.Api.PTZ.SetPosition, Position);
            await Client.GetRawAsync(request);

        }

        /// <summary>
        /// Wywołaj preset
        /// </summary>
        /// <param name="Position">Wywołaj presetu</param>
        /// <returns></returns>
        public async void CallPosition(int Position)
        {

            // An async void method cannot be awaited, so the caller gets no completion signal, and
            // an exception escaping it would be rethrown outside any caller; everything, including
            // ApiClientException, is therefore caught and logged here.
            try
            {
                string request = EndpointParser.Get(Setting.Api.PTZ.CallPosition, Position);
                await Client.GetRawAsync(request);
            }
            catch (Exception ex)
            {
                // With no logger supplied, the exception is swallowed without trace.
                if (Logger != null) Logger.Error(ex, $"CallPosition (Position: {Position}), {ex.Message}");
            }
        }

        /// <summary>
        /// Zoom In
        /// </summary>
        /// <returns></returns>
        public async Task ZoomIn(int ZoomSpeed = 5)
        {
            // Zoom commands take one speed: ZoomIn(5) with endpoint "z" gives "z&5".
            string request = EndpointParser.Get(Setting.Api.PTZ.ZoomIn, ZoomSpeed);
            await Client.GetRawAsync(request);
        }

        /// <summary>
        /// Zoom Out
        /// </summary>
        /// <returns></returns>
        public async Task ZoomOut(int ZoomSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PTZ.ZoomOut, ZoomSpeed);
            await Client.GetRawAsync(request);
        }

        /// <summary>
        /// Zoom Stop
        /// </summary>
        /// <returns></returns>
        public async Task ZoomStop(int ZoomSpeed = 5)
        {
            // ZoomStop also sends its speed argument.
            string request = EndpointParser.Get(Setting.Api.PTZ.ZoomStop, ZoomSpeed);
            await Client.GetRawAsync(request);
        }

    }
}

using System;
using System.Threading.Tasks;
using TelmelorCameraLibrary.Api.Client;
using TelmelorCameraLibrary.Api.Parser;
using TelmelorCameraLibrary.Api.Parser.Interface;
using TelmelorCameraLibrary.Api.PZT.Interface;
using TelmelorCameraLibrary.Struct.Camera;
using TelmelorCameraLibrary.Struct.Setting;

namespace TelmelorCameraLibrary.Api.PZT
{
    internal class PZTApi: IPZTApi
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
        public PZTApi(LibSetting setting, ApiClient client, NLog.Logger logger)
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
            string request = EndpointParser.Get(Setting.Api.PZT.FocusIn, FocusSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć przed siebie oddalić
        /// </summary>
        /// <returns></returns>
        public async Task FocusOut(int FocusSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.FocusOut, FocusSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }


        /// <summary>
        /// Patrzeć przed siebie stop
        /// </summary>
        /// <returns></returns>
        public async Task FocusStop(int FocusSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.FocusStop, FocusSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }


        /// <summary>
        /// Patrzeć w dół
        /// </summary>
        /// <returns></returns>
        public async Task MoveDown(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.MoveDown, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w lewo
        /// </summary>
        /// <returns></returns>
        public async Task MoveLeft(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.MoveLeft, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w prawo
        /// </summary>
        /// <returns></returns>
        public async Task MoveRight(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.MoveRight, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Przestań patrzeć
        /// </summary>
        /// <returns></returns>
        public async Task MoveStop(int PanSpeed = 10, int TiltSpeed = 10)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.MoveStop, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Patrzeć w górę
        /// </summary>
        /// <returns></returns>
        public async Task MoveUp(int PanSpeed = 10, int TiltSpeed = 10)
        {
        
            string request = EndpointParser.Get(Setting.Api.PZT.MoveUp, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
            
        }

        /// <summary>
        /// Wróć do pozycji domowej
        /// </summary>
        /// <param name="PanSpeed"></param>
        /// <param name="TiltSpeed"></param>
        /// <returns></returns>
        public async Task MoveHome(int PanSpeed = 10, int TiltSpeed = 10)
        {

            string request = EndpointParser.Get(Setting.Api.PZT.MoveHome, PanSpeed, TiltSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);

        }

        /// <summary>
        /// Ustaw pozycję na danym numerze presetu
        /// </summary>
        /// <param name="Position">Nr presetu</param>
        /// <returns></returns>
        public async Task SetPosition(int Position)
        {

            string request = EndpointParser.Get(Setting.Api.PZT.SetPosition, Position);
            System.IO.Stream res = await Client.GetRawAsync(request);

        }

        /// <summary>
        /// Wywołaj preset
        /// </summary>
        /// <param name="Position">Wywołaj presetu</param>
        /// <returns></returns>
        public async void CallPosition(int Position)
        {

            try
            {
                string request = EndpointParser.Get(Setting.Api.PZT.CallPosition, Position);
                System.IO.Stream res = await Client.GetRawAsync(request);
            }
            catch (Exception ex)
            {
                if (Logger != null) Logger.Error(ex, $"CallPosition (Position: {Position}), {ex.Message}");
            }
        }

        /// <summary>
        /// Zoom In
        /// </summary>
        /// <returns></returns>
        public async Task ZoomIn(int ZoomSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.ZoomIn, ZoomSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
        }

        /// <summary>
        /// Zoom Out
        /// </summary>
        /// <returns></returns>
        public async Task ZoomOut(int ZoomSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.ZoomOut, ZoomSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
        }

        /// <summary>
        /// Zoom Stop
        /// </summary>
        /// <returns></returns>
        public async Task ZoomStop(int ZoomSpeed = 5)
        {
            string request = EndpointParser.Get(Setting.Api.PZT.ZoomStop, ZoomSpeed);
            System.IO.Stream res = await Client.GetRawAsync(request);
        }

    }
}

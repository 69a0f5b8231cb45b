using System;
using System.IO;
using System.Threading.Tasks;
using TelmelorCameraLibrary.Api;
using TelmelorCameraLibrary.Interface;
using TelmelorCameraLibrary.Events;
using Microsoft.Extensions.Configuration;
using NLog;
using TelmelorCameraLibrary.Struct.Setting;
using TelmelorCameraLibrary.Struct.Camera;
using Global.Pinger.Interface;
using ralreRo.Helper.Global;

namespace TelmelorCameraLibrary
{
    /// <summary>
    /// Obsługa kamer TELMELOR PTZ
    /// </summary>
    public class TelmelorCamera: ITelmelorCamera
    {
        //Publiczne
        /// <summary>
        /// Zdarzenia
        /// </summary>
        public TelmelorCameraEvents Events 
        {
            get
            {
                return _events;
            }
            set
            {
                if (value == null) _events = new TelmelorCameraEvents();
                else _events = value; 
            }
        }
        //Prywatne
        private TelmelorCameraEvents _events = new TelmelorCameraEvents();
        public string IpAddress { get; private set; } = string.Empty;
        public int MaxPanSpeed { get; private set; } = 24;
        public int MaxTiltSpeed { get; private set; } = 20;
        public int MaxFocusSpeed { get; private set; } = 7;
        public int MaxZoomSpeed { get; private set; } = 7;

        //Prywatne

        private IConfigurationBuilder builder = null;
        private IConfigurationRoot root = null;
        private LibSetting Setting = new LibSetting();
        private CameraSetting CameraSetting = new CameraSetting();
        private CameraApi Api = null;
        private IICMP Pinger = null;
        private readonly Logger Logger = null;

        public TelmelorCamera(string AdressIP, int Port, string Username, string Password, NLog.Logger Logger = null)
        {
            CameraSetting = new CameraSetting()
            {
                AdressIP = AdressIP,
                AdressPort = Port,
                Username = Username,
                Password = Password
            };
            this.Logger = Logger;
            //Przypisuję adres ip dla właściwości
            IpAddress = CameraSetting.AdressIP;
            CreateBuilder();
            Configure();
            System.Diagnostics.Debug.WriteLine("Setting: ", Dumper.Dump(Setting, Newtonsoft.Json.Formatting.Indented));
            Api = new CameraApi(Setting, CameraSetting, this.Logger);   
        }

        /// <summary>
        /// Tworzenie buildera do konfiguracji
        /// </summary>
        private void CreateBuilder()
        {
            builder = new ConfigurationBuilder().
            SetBasePath(Directory.GetCurrentDirectory()).
            AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);
            root = builder.Build();
        }

        /// <summary>
        /// Zbinduj dane z appsettings
        /// </summary>
        private void Configure()
        {
            if (root == null) return;
            root.GetSection("Settings")
                .Bind(Setting);
        }
        
        /// <summary>
        /// Normalizuj prędkość panningu
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <returns></returns>
        private int NormalizePanSpeed(int PanSpeed)
        {
            if (PanSpeed > MaxPanSpeed) return MaxPanSpeed;
            if (PanSpeed < 1) return 1;
            return PanSpeed;
        }

        /// <summary>
        /// Normalizuj prędkość tiltu
        /// </summary>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        private int NormalizeTiltSpeed(int TiltSpeed)
        {
            if (TiltSpeed > MaxTiltSpeed) return MaxTiltSpeed;
            if (TiltSpeed < 1) return 1;
            return TiltSpeed;
        }
        
        /// <summary>
        /// Normalizuj prędkość zooma
        /// </summary>
        /// <param name="ZoomSpeed">Prędkość zooma</param>
        /// <returns></returns>
        private int NormalizeZoomSpeed(int ZoomSpeed)
        {
            if (ZoomSpeed > MaxZoomSpeed) return MaxZoomSpeed;
            if (ZoomSpeed < 1) return 1;
            return ZoomSpeed;
        }

        /// <summary>
        /// Normalizuj prędkość fokusowania
        /// </summary>
        /// <param name="FocusSpeed">Prędkość fokusowania</param>
        /// <returns></returns>
        private int NormalizeFocusSpeed(int FocusSpeed)
        {
            if (FocusSpeed > MaxFocusSpeed) return MaxFocusSpeed;
            if (FocusSpeed < 1) return 1;
            return FocusSpeed;
        }

        /// <summary>
        /// Patrzeć w lewo
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveLeft(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveLeft(PanSpeed, TiltSpeed);
        }

        /// <summary>
        /// Patrzeć w prawo
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveRight(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveRight(PanSpeed, TiltSpeed);
        }

        /// <summary>
        /// Patrzeć w górę
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveUp(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveUp(PanSpeed, TiltSpeed);
        }

        /// <summary>
        /// Patrzeć w dół
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveDown(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveDown(PanSpeed, TiltSpeed);
        }

        /// <summary>
        /// Przestań patrzeć
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveStop(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveStop(PanSpeed, TiltSpeed);
        }


        /// <summary>
        /// Wróć do pozycji domowej
        /// </summary>
        /// <param name="PanSpeed">Prędkość panningu</param>
        /// <param name="TiltSpeed">Prędkość tiltu</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task MoveHome(int PanSpeed = 10, int TiltSpeed = 10)
        {
            PanSpeed = NormalizePanSpeed(PanSpeed);
            TiltSpeed = NormalizeTiltSpeed(TiltSpeed);
            await Api.PTZ.MoveHome(PanSpeed, TiltSpeed);
        }


        /// <summary>
        /// Ustaw defaultową pozycję kamery na podany preset
        /// </summary>
        /// <param name="Position">Pozycja na którą ustawić kamerę</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void SetPosition(int Position)
        {
            if (Position > 254) throw new ArgumentOutOfRangeException("Nr pozycji do zapamiętania jest spoza dozwolonego zakresu");
            if (Position < 0) throw new ArgumentOutOfRangeException("Nr pozycji do zapamiętania jest spoza dozwolonego zakresu");
            Task.Run(async () =>
            {
                await Api.PTZ.SetPosition(Position);
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Ustaw jaką pozycje kamery ma przyjąć
        /// </summary>
        /// <param name="Position">Pozycja na którą ustawić kamerę</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void CallPosition(int Position)
        {
            if (Position > 254) throw new ArgumentOutOfRangeException("Nr pozycji do zapamiętania jest spoza dozwolonego zakresu");
            if (Position < 0) throw new ArgumentOutOfRangeException("Nr pozycji do zapamiętania jest spoza dozwolonego zakresu");
            Task.Run(() =>
            {
                Logger?.Info("TelmelorCamera:CallPosition() Wywołanie");
                Api.PTZ.CallPosition(Position);
                Logger?.Info("TelmelorCamera:CallPosition() Pozycję uzyskano");
            });
        }


        /// <summary>
        /// Fokus In
        /// </summary>
        /// <param name="FocusSpeed">Prędkość fokusowania</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task FocusIn(int FocusSpeed = 5)
        {
            FocusSpeed = NormalizeFocusSpeed(FocusSpeed);
            await Api.PTZ.FocusIn(FocusSpeed);
        }

        /// <summary>
        /// Fokus Out
        /// </summary>
        /// <param name="FocusSpeed">Prędkość fokusowania</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task FocusOut(int FocusSpeed = 5)
        {
            FocusSpeed = NormalizeFocusSpeed(FocusSpeed);
            await Api.PTZ.FocusOut(FocusSpeed);
        }

        /// <summary>
        /// Fokus Stop
        /// </summary>
        /// <param name="FocusSpeed">Prędkość fokusowania</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task FocusStop(int FocusSpeed = 5)
        {
            FocusSpeed = NormalizeFocusSpeed(FocusSpeed);
            await Api.PTZ.FocusStop(FocusSpeed);
        }

        /// <summary>
        /// Zoom In
        /// </summary>
        /// <param name="ZoomSpeed">Prędkość zooma</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task ZoomIn(int ZoomSpeed = 5)
        {
            ZoomSpeed = NormalizeZoomSpeed(ZoomSpeed);
            await Api.PTZ.ZoomIn(ZoomSpeed);
        }

        /// <summary>
        /// Zoom Out
        /// </summary>
        /// <param name="ZoomSpeed">Prędkość zooma</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task ZoomOut(int ZoomSpeed = 5)
        {
            ZoomSpeed = NormalizeZoomSpeed(ZoomSpeed);
            await Api.PTZ.ZoomOut(ZoomSpeed);
        }

        /// <summary>
        /// Zoom Stop
        /// </summary>
        /// <param name="ZoomSpeed">Prędkość zooma</param>
        /// <returns></returns>
        /// <exception cref="TelmelorCameraLibrary.Api.Client.Exceptions.ApiClientException"></exception>
        public async Task ZoomStop(int ZoomSpeed = 5)
        {
            ZoomSpeed = NormalizeZoomSpeed(ZoomSpeed);
            await Api.PTZ.ZoomStop(ZoomSpeed);
        }



    }
}

using System.Threading.Tasks;
using TelmelorCameraLibrary.Api.Client;

namespace TelmelorCameraLibrary.Api.PTZ.Interface
{
    internal interface IPTZApi
    {
        /// <summary>
        /// Patrzeć w lewo
        /// </summary>
        /// <returns></returns>
        Task MoveLeft(int PanSpeed = 10, int TiltSpeed = 10);

        /// <summary>
        /// Patrzeć w prawo
        /// </summary>
        /// <returns></returns>
        Task MoveRight(int PanSpeed = 10, int TiltSpeed = 10);

        /// <summary>
        /// Patrzeć w górę
        /// </summary>
        /// <returns></returns>
        Task MoveUp(int PanSpeed = 10, int TiltSpeed = 10);

        /// <summary>
        /// Patrzeć w dół
        /// </summary>
        /// <returns></returns>
        Task MoveDown(int PanSpeed = 10, int TiltSpeed = 10);

        /// <summary>
        /// Przestań patrzeć
        /// </summary>
        /// <returns></returns>
        Task MoveStop(int PanSpeed = 10, int TiltSpeed = 10);
        /// <summary>
        /// Wróć do pozycji domowej
        /// </summary>
        /// <param name="PanSpeed"></param>
        /// <param name="TiltSpeed"></param>
        /// <returns></returns>
        Task MoveHome(int PanSpeed = 10, int TiltSpeed = 10);
        /// <summary>
        /// Patrzeć przed siebie (teleobiektyw)
        /// </summary>
        /// <returns></returns>
        Task FocusIn(int FocusSpeed = 5);
        /// <summary>
        /// Patrzeć przed siebie oddalić
        /// </summary>
        /// <returns></returns>
        Task FocusOut(int FocusSpeed = 5);

        /// <summary>
        /// Patrzeć przed siebie stop
        /// </summary>
        /// <returns></returns>
        Task FocusStop(int FocusSpeed = 5);

        /// <summary>
        /// Zoom In
        /// </summary>
        /// <returns></returns>
        Task ZoomIn(int ZoomSpeed = 5);

        /// <summary>
        /// Zoom Out
        /// </summary>
        /// <returns></returns>
        Task ZoomOut(int ZoomSpeed = 5);

        /// <summary>
        /// Zoom Stop
        /// </summary>
        /// <returns></returns>
        Task ZoomStop(int ZoomSpeed = 5);
        
        /// <summary>
        /// Ustaw pozycję na danym numerze presetu
        /// </summary>
        /// <param name="Position">Nr presetu</param>
        /// <returns></returns>
        Task SetPosition(int Position);

        /// <summary>
        /// Wywołaj preset
        /// </summary>
        /// <param name="Position">Wywołaj presetu</param>
        /// <returns></returns>
        void CallPosition(int Position);
    }
}

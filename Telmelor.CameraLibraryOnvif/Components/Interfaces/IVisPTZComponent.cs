/*
 * Contract for a PTZ-service component: besides ComponentType, Events and Init, it lists presets
 * and offers async pan, tilt, zoom, stop and home commands. SetPosition and CallPosition take a
 * preset number and return without a task.
 */
using Ptz;
using Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events;

namespace Telmelor.CameraLibraryOnvif.Components.Interfaces
{
    public interface IVisPTZComponent
    {
        ComponentType ComponentType { get; }
        VisPTZComponentEvents Events { get; set; }

        Task Init();
        Task<IEnumerable<PTZPreset>> GetAvailablePresents();

        Task MoveLeft();
        Task MoveRight();
        Task MoveUp();
        Task MoveDown();
        Task MoveUpLeft();
        Task MoveUpRight();
        Task MoveDownLeft();
        Task MoveDownRight();
        Task MoveStop();
        Task MoveHome();

        Task ZoomIn();
        Task ZoomOut();
        Task ZoomStop();

        void SetPosition(int Position);
        void CallPosition(int Position);
    }
}

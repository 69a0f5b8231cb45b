/*
 * Eight pan/tilt directions, plus the two zoom directions as further members.
 */
namespace Telmelor.CameraLibraryOnvif.Enums
{
    public enum MoveDirection
    {
        Up,
        Down,
        Left,
        Right,
        UpLeft,
        UpRight,
        DownLeft,
        DownRight,
        ZoomIn,
        ZoomOut
    }
}

namespace Telmelor.CameraLibraryOnvif.Enums
{
    /// <summary>
    /// MoveToPosition: a preset was called and the camera is on its way; OnPosition: the camera
    /// answered the preset call.
    /// </summary>
    public enum CameraPosition
    {
        MoveToPosition,
        OnPosition
    }
}

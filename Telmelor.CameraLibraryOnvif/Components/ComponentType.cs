namespace Telmelor.CameraLibraryOnvif.Components
{
    /// <summary>
    /// Which ONVIF service a component talks to.
    /// </summary>
    public enum ComponentType
    {
        PTZ,
        Management
    }
}

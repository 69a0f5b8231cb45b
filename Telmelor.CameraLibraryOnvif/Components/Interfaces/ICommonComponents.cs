using System.ServiceModel.Channels;

namespace Telmelor.CameraLibraryOnvif.Components.Interfaces
{
    /// <summary>
    /// Builds the SOAP binding every component opens its camera client with.
    /// </summary>
    public interface ICommonComponents
    {
        CustomBinding GetBinding();
    }
}

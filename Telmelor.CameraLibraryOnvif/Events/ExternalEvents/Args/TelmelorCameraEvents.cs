/*
 * Argument types for the library's public events. One carries the address of a camera that
 * connected; the other carries a camera's position report, with whether it is at home, a status
 * and a numeric position. Both are set once, through the constructor.
 */
using Telmelor.CameraLibraryOnvif.Enums;

namespace Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args
{
    public class CameraConnectedArgs
    {
        public string IpAddress { get; private set; } = string.Empty;

        public CameraConnectedArgs(string ipAddress)
        {
            IpAddress = ipAddress;
        }
    }

    public class CameraPositionChangedArgs
    {
        public string CameraIp { get; }
        public bool IsHome { get; }
        public CameraPosition PositionStatus { get; }
        public int Position { get; }

        public CameraPositionChangedArgs(string cameraIp, bool isHome, CameraPosition positionStatus, int position)
        {
            CameraIp = cameraIp;
            IsHome = isHome;
            PositionStatus = positionStatus;
            Position= position;
        }
    }
}

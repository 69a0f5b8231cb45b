/*
 * Describes a camera target as an IP address, a preset number and an overlay number. It uses value
 * equality, so two instances naming the same target compare equal.
 */
namespace ConferenceIntegration.Services.CameraControl.Models
{
    class CurrentCameraItem
    {
        public string IpAddress { get; set; } = string.Empty;
        public int Preset { get; set; }
        public int Overlay { get; set; }

        public CurrentCameraItem()
        { }
        public CurrentCameraItem(string ipAddress, int preset, int overlay)
        {
            IpAddress = ipAddress;
            Preset = preset;
            Overlay = overlay;
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
                return false;

            if (!(obj is CurrentCameraItem item))
                return false;

            // The address is compared without regard to case, while Preset and Overlay must match
            // exactly.
            if (!item.IpAddress.Equals(IpAddress, StringComparison.OrdinalIgnoreCase))
                return false;

            if (item.Preset != Preset)
                return false;

            if (item.Overlay != Overlay)
                return false;

            return true;
        }
        public override int GetHashCode()
        {
            return (IpAddress, Preset, Overlay).GetHashCode();
        }
        public override string ToString()
        {
            // Lists all three values by name, for log and debug output.
            return $"{nameof(IpAddress)}: {IpAddress}, {nameof(Preset)}: {Preset}, {nameof(Overlay)}: {Overlay}";
        }
    }
}

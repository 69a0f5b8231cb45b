/*
 * A camera preset with ID, name and overlay, the overlay defaulting to -1; DisplayPreset gives "5
 * (Door)", or just "5" when the name is empty.
 */
namespace ConferenceIntegration.Models.Camera
{
    public class PresetItem
    {
        public int PresetId { get; set; }
        public string PresetName { get; set; } = string.Empty;
        public int Overlay { get; set; }=-1;

        public string DisplayPreset => string.IsNullOrEmpty(PresetName) ? $"{PresetId}" : $"{PresetId} ({PresetName})";
    }
}

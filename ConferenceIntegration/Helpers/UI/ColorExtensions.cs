/*
 * BrushesWithAlpha returns a new brush with the same RGB and the given alpha, where 0 is
 * transparent and 255 opaque; the source brush is not changed.
 */
using System.Windows.Media;

namespace ConferenceIntegration.Helpers.UI
{
    internal static class ColorExtensions
    {
        public static SolidColorBrush BrushesWithAlpha(this SolidColorBrush brush, byte opacity)
        {
            return new SolidColorBrush(Color.FromArgb(opacity, brush.Color.R, brush.Color.G, brush.Color.B));
        }
    }
}

// Stands in for Vlc.DotNet.Core.Interops (not served here): the title position 006 passes to
// SetVideoTitleDisplay.
namespace Vlc.DotNet.Core.Interops.Signatures
{
    public enum Position
    {
        BottomRight
    }
}

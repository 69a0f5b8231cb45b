// Stands in for the MaterialDesignThemes package (not served here): the icon names 006 uses.
namespace MaterialDesignThemes.Wpf
{
    public enum PackIconKind
    {
        Menu,
        Cpu64Bit,
        Microphone,
        Tune,
        Cctv,
        InformationOutline,
        WarningCircle,
        CloseCircle,
        CheckCircle
    }
}

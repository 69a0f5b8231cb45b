/*
 * Holds one endpoint string per camera command. Each property is read by the PTZApi method of the
 * same name, which appends its numeric arguments with "&". Every property starts as an empty
 * string until configuration binding fills it.
 */
namespace TelmelorCameraLibrary.Struct.Setting.Api.PTZ
{
    internal class ApiPTZSetting
    {
        public string CallPosition { get; set; } = string.Empty;
        public string SetPosition { get; set; } = string.Empty;
        public string MoveRight { get; set; } = string.Empty;
        public string MoveLeft { get; set; } = string.Empty;
        public string MoveUp { get; set; } = string.Empty;
        public string MoveDown { get; set; } = string.Empty;
        public string ZoomIn { get; set; } = string.Empty;
        public string ZoomOut { get; set; } = string.Empty;
        public string ZoomStop { get; set; } = string.Empty;
        public string FocusIn { get; set; } = string.Empty;
        public string FocusOut { get; set; } = string.Empty;
        public string FocusStop { get; set; } = string.Empty;
        public string MoveStop { get; set; } = string.Empty;
        public string MoveHome { get; set; } = string.Empty;
    }
}

/*
 * Schema and Base form ApiClient's base address; PTZ supplies the endpoint strings for each
 * command.
 */
using TelmelorCameraLibrary.Struct.Setting.Api.PTZ;

namespace TelmelorCameraLibrary.Struct.Setting.Api
{
    internal class ApiSetting
    {
        public string Schema { get; set; } = string.Empty;
        public string Base { get; set; } = string.Empty;
        public ApiPTZSetting PTZ { get; set; } = new ApiPTZSetting();
    }
}

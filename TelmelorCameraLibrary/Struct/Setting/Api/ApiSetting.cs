using TelmelorCameraLibrary.Struct.Setting.Api.PZT;

namespace TelmelorCameraLibrary.Struct.Setting.Api
{
    internal class ApiSetting
    {
        public string Schema { get; set; } = string.Empty;
        public string Base { get; set; } = string.Empty;
        public ApiPZTSetting PZT { get; set; } = new ApiPZTSetting();
    }
}

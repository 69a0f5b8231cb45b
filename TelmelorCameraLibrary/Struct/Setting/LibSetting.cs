/*
 * Root settings object; its Api part holds the schema, base path and endpoints.
 */
using TelmelorCameraLibrary.Struct.Setting.Api;

namespace TelmelorCameraLibrary.Struct.Setting
{
    internal class LibSetting
    {
        public ApiSetting Api { get; set; } = new ApiSetting();
    }
}

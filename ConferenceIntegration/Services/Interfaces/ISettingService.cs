/*
 * Contract for loading app configuration, updating the config file with optional validation, and
 * applying a UnitSetting.
 */
using ConferenceIntegration.Models.Setting;

namespace ConferenceIntegration.Services.Interfaces
{
    public interface ISettingService
    {
        void UpdateFileConfig(bool validate);
        void UpdateUnitSetting(UnitSetting unitSetting);
        void LoadAppConfig();
    }
}

/*
 * Contract for switching culture and looking up a translated string by key.
 */
using System.Globalization;


namespace ConferenceIntegration.Services.Interfaces
{
    public interface ILanguageSwitcher
    {
        void SwitchLanguage(CultureInfo cultureInfo);
        string GetTransalte(string key);
    }
}

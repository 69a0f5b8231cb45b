/*
 * Holds a fixed list of supported UI languages and the one currently selected. The constructor
 * chooses the language whose culture name equals the installed UI culture, and falls back to
 * English when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Internationals
{
    public class I18nWrapper : INotifyPropertyChanged
    {
        private LanguageItem _selectedLanguage = null;
        public LanguageItem SelectedLanguage
        {
            get { return _selectedLanguage; }
            set
            {
                _selectedLanguage = value;
                NotifyPropertyChanged();
            }
        }

        public IEnumerable<LanguageItem> AvailableLanguages { get; } =
            new List<LanguageItem>
            {
                new LanguageItem
                {
                    // Flag is given only a file name; LanguageItem's setter adds the resource
                    // folder in front.
                    CultureInfo = new CultureInfo("en-GB"), DisplayName = "English", Flag = "gb.png"
                },
                new LanguageItem
                {
                    CultureInfo = new CultureInfo("pl-PL"), DisplayName = "Polski", Flag = "pl.png"
                },
                new LanguageItem
                {
                    CultureInfo = new CultureInfo("de-DE"), DisplayName = "Deutsch", Flag = "de.png"
                }
            };

        public I18nWrapper()
        {
            // The match is on the exact culture name. An installed "pl-PL" selects Polski, while
            // "de-AT" or "en-US" falls back to English.
            if (AvailableLanguages.Any(item => item.CultureInfo.Name == CultureInfo.InstalledUICulture.Name))
            {
                SelectedLanguage = AvailableLanguages.First(item => item.CultureInfo.Name == CultureInfo.InstalledUICulture.Name);
            }
            else
            {
                // The fallback finds its entry by DisplayName, so First throws
                // InvalidOperationException if no entry is named English.
                SelectedLanguage = AvailableLanguages.First(item => item.DisplayName.Equals("English", StringComparison.OrdinalIgnoreCase));
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string? propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

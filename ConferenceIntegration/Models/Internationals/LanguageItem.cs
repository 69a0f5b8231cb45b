/*
 * One selectable language: its culture, the name shown to the user, and a flag image. The Flag
 * setter turns a file name into an application-relative resource path. ImageSource loads a bitmap
 * from that path on each read.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace ConferenceIntegration.Models.Internationals
{
    public class LanguageItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Default used until an object initializer, such as those in I18nWrapper, sets another
        /// culture.
        /// </summary>
        private CultureInfo _cultureInfo = new CultureInfo("pl-PL");
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set
            {
                _cultureInfo = value;
                NotifyPropertyChanged();
            }
        }

        private string _displayName = string.Empty;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                NotifyPropertyChanged();
            }
        }

        private string _flag = string.Empty;
        public string Flag
        {
            get { return _flag; }
            set
            {
                // The prefix is added on every set, so assigning "gb.png" stores
                // "/Resource/Flags/gb.png". Assigning that stored value back would add the prefix
                // a second time.
                _flag = "/Resource/Flags/" + value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// A new BitmapImage is built on every read and never cached, which is why the Flag setter
        /// raises a change for ImageSource.
        /// </summary>
        public ImageSource ImageSource => new BitmapImage(new Uri(Flag, UriKind.Relative));

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string? propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Holds version and download-progress state for WPF data binding: the installed and server
 * versions, the download address, a resource id, byte counts, a percentage and a busy flag. Each
 * setter stores its value and raises PropertyChanged for itself. Where read-only properties are
 * computed from that value, the setter also notifies them, so bound text and visibility refresh
 * along with the raw value. The derived properties keep no state of their own and are recomputed
 * from the backing fields on every read. ConvertBytes turns byte counts into text with decimal
 * units.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ConferenceIntegration.Models.VersionDownload
{
    public class VersionDownloadModel : INotifyPropertyChanged
    {
        #region Global 

        /// <summary>
        /// Aktualnie zainstalowana wersja
        /// </summary>
        public string CurrentVersion
        {
            get { return _currentVersion; }
            set
            {
                _currentVersion = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Aktualna wersja na serwerze
        /// </summary>
        public string NewVersion
        {
            get { return _newVersion; }
            set
            {
                _newVersion = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Adres strony do pobrania pliku
        /// </summary>
        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set
            {
                _downloadUrl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Unikalny identyfikator pliku
        /// </summary>
        public Guid ResourceId
        {
            get { return _resourceId; }
            set
            {
                _resourceId = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Iloczś ściągniętych danych
        /// </summary>
        public ulong DownloadBytes
        {
            get { return _downloadBytes; }
            set
            {
                _downloadBytes = value;
                NotifyPropertyChanged();
                // HumanDownloadBytes has no setter, so this extra notification is how bound views
                // learn that its text changed.
                NotifyPropertyChanged(nameof(HumanDownloadBytes));
            }
        }

        /// <summary>
        /// Czytelna wielkość ściągniętych danych
        /// </summary>
        public string HumanDownloadBytes
        {
            get
            {
                return ConvertBytes(_downloadBytes); ;
            }
        }

        /// <summary>
        /// Całkowita wilekość danych
        /// </summary>
        public ulong TotalBytes
        {
            get { return _totalBytes; }
            set
            {
                _totalBytes = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(HumanTotalBytes));
            }
        }

        /// <summary>
        /// Czytelna całkowita wielkość danych
        /// </summary>
        public string HumanTotalBytes
        {
            get
            {
                return ConvertBytes(_totalBytes);
            }
        }

        /// <summary>
        /// Stan pobrania
        /// </summary>
        public double PercentProgress
        {
            get { return _percentProgress; }
            set
            {
                _percentProgress = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(HumanPercentProgress));
            }
        }

        /// <summary>
        /// Czytelny stan pobrania
        /// </summary>
        public string HumanPercentProgress
        {
            get
            {
                // Formats with two decimals and the current culture's separator, e.g. 42.5 gives
                // "42.50%". The value is not clamped, so anything outside 0–100 is shown as given.
                return $"{_percentProgress:0.00}%";
            }
        }

        /// <summary>
        /// Czy system jest zajęty
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                NotifyPropertyChanged();
                // IsEnable and IsVisible are both computed from _isBusy, so this one flag change
                // refreshes button enabling and busy-element visibility together.
                NotifyPropertyChanged(nameof(IsEnable));
                NotifyPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// Czy przyciski mogą być aktywne
        /// </summary>
        public bool IsEnable
        {
            get { return !_isBusy; }
        }

        /// <summary>
        /// Czy elementy graficzne widoczne
        /// </summary>
        public Visibility IsVisible
        {
            get
            {
                if (_isBusy)
                    return Visibility.Visible;
                // Hidden keeps the element's layout space, unlike Collapsed.
                return Visibility.Hidden;
            }
        }

        #endregion

        #region Notify property changed

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name when no argument is passed. The
        /// explicit nameof calls in the setters notify the derived properties.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Uses powers of 1000 (1 KB = 1000 B), not 1024. The suffix index is the integer part of
        /// the base-1000 logarithm. For example, 1,500,000 B gives log ≈ 2.06, so index 2, and
        /// 1,500,000 / 1000² = 1.5 yields "1.50 MB". 512 B gives index 0 and yields "512.00 B".
        /// </summary>
        public string ConvertBytes(ulong bytes)
        {
            string[] suffixList = { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            Debug.Assert(suffixList.Length != 0);

            var scale = new { Long = 1000L, Double = 1000.00, };

            // Zero needs its own return because Math.Log(0) is negative infinity and cannot give
            // an index; this path yields "0.00 B".
            if (bytes == 0)
                return $"{(bytes < 0 ? "-" : "")}0.00 {suffixList[0]}";

            double dBytes = Math.Abs((double)bytes);

            var log = Math.Log(dBytes, scale.Double);
            int logInt = (int)log;

            // Clamps the index to the last suffix so it stays inside the array.
            int place = logInt >= suffixList.Length 
                ? suffixList.Length - 1
                : logInt;

            double result = dBytes / Math.Pow(scale.Double, place);
             
            return $"{(bytes < 0 ? "-" : "")}{result:0.00} {suffixList[place]}";        
        }

        #endregion

        #region Fields

        // Basic properties
        private string _currentVersion = string.Empty;
        /// <summary>
        /// The fields start empty or zero, so bindings read empty strings, "0.00 B", "0.00%" and a
        /// hidden busy element before any data is set.
        /// </summary>
        private string _newVersion = string.Empty;
        private string _downloadUrl = string.Empty;
        private Guid _resourceId = Guid.Empty;
        private ulong _downloadBytes = 0;
        private ulong _totalBytes = 0;
        private double _percentProgress = 0;

        // Additional field
        private bool _isBusy = false;

        #endregion
    }
}

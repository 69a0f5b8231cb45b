/*
 * Bindable state for a loading screen: a progress bar that starts indeterminate, a main message
 * and an optional second message. ProgressBarValue is kept between 0 and 100 by its setter. The
 * visibility of the second message depends on whether its text is empty.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ConferenceIntegration.Models.LoaderModel
{
    public class LoaderMainModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isIndeterminate = true;
        public bool IsIndeterminate
        {
            get
            {
                return _isIndeterminate;
            }

            set
            {
                _isIndeterminate = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Initial value 25, already inside the 0 to 100 range the setter enforces.
        /// </summary>
        private double _progressBarValue = 25;
        public double ProgressBarValue
        {
            get
            {
                return _progressBarValue;
            }

            set
            {
                // Out-of-range values are clamped, not rejected: 140 stores 100, -5 stores 0, and
                // 42.5 stays 42.5. NaN fails both comparisons and is stored as is.
                if (value > 100) _progressBarValue = 100;
                else if (value < 0) _progressBarValue = 0;
                else _progressBarValue = value;
                NotifyPropertyChanged();
            }
        }

        private string _mainText = String.Empty;
        public string MainText
        {
            get
            {
                return _mainText;
            }

            set
            {
                _mainText = value;
                NotifyPropertyChanged();
            }
        }

        public String _additionalText = String.Empty;
        public String AdditionalText
        {
            get
            {
                return _additionalText;
            }

            set
            {
                _additionalText = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("ShowAdditionalText");
            }
        }

        /// <summary>
        /// Depends only on _additionalText. The AdditionalText setter also raises a change for
        /// this property.
        /// </summary>
        public Visibility ShowAdditionalText
        {
            get
            {
                // Null and "" both count as empty. Collapsed, rather than Hidden, means the empty
                // second line takes no layout space.
                if (String.IsNullOrEmpty(_additionalText)) return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

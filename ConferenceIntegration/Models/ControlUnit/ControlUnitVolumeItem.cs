/*
 * Bindable volume in dB with a display text and slider position derived from it. Setting Volume
 * stores it, sets Display to "Wyciszony" below -40 or to the number with "dB" otherwise, copies it
 * into Slider, then notifies all three. Setting Slider on its own changes neither Volume nor
 * Display.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitVolumeItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private int _volume = 0;
        public int Volume
        {
            get => _volume;
            set
            {
                _volume = value;
                // -40 still shows "-40dB"; -41 shows "Wyciszony". The slider gets the raw value
                // either way.
                if (_volume < -40)
                {
                    _display = "Wyciszony";
                }
                else
                {
                    _display = Convert.ToString(_volume) + "dB";
                }
                _slider = Convert.ToDouble(_volume);
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(Display));
                NotifyPropertyChanged(nameof(Slider));
            }
        }

        /// <summary>
        /// Display and Slider defaults match the Volume default of 0, so the item is consistent
        /// before the first set.
        /// </summary>
        private string _display = "0dB";
        public string Display => _display;

        private double _slider = 0;
        public double Slider
        {
            get => _slider;
            set
            {
                _slider = value;
                NotifyPropertyChanged();
            }
        }

        private bool _isEnable = false;
        public bool IsEnable
        {
            get => _isEnable;
            set
            {
                _isEnable = value;
                NotifyPropertyChanged();
            }
        }
    }
}

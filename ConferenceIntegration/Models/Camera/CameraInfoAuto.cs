/*
 * Bindable state of the selected camera: IP, preset number and name, overlay and the presets that
 * can be chosen. Each setter stores its value and raises PropertyChanged even when it has not
 * changed. Preset number and name also notify CurrentPresetDisplay, which combines them. A preset
 * number or overlay of -1 means not set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Camera
{
    public class CameraInfoAuto : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _currentCameraIp = string.Empty;
        public string CurrentCameraIp
        {
            get => _currentCameraIp;
            set
            {
                _currentCameraIp = value;
                NotifyPropertyChanged();
            }
        }

        private int _currentPresetNumber = -1;
        public int CurrentPresetNumber
        {
            get => _currentPresetNumber;
            set
            {
                _currentPresetNumber = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(CurrentPresetDisplay));
            }
        }

        private string _currentPresetName = string.Empty;
        public string CurrentPresetName
        {
            get => _currentPresetName;
            set
            {
                _currentPresetName = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(CurrentPresetDisplay));
            }
        }

        public string CurrentPresetDisplay
        {
            get
            {
                // Preset 3 named "Desk" gives "3 (Desk)", with no name just "3"; the unset default
                // shows "-1".
                if (String.IsNullOrEmpty(CurrentPresetName))
                    return $"{CurrentPresetNumber}";
                else
                    return $"{CurrentPresetNumber} ({CurrentPresetName})";
            }
        }

        /// <summary>
        /// Writing this public field directly skips CurrentCameraOverlay's notification.
        /// </summary>
        public int _currentCameraOverlay = -1;
        public int CurrentCameraOverlay
        {
            get => _currentCameraOverlay;
            set
            {
                _currentCameraOverlay = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty sequence; assigning notifies once, but later changes inside the
        /// assigned collection are not reported.
        /// </summary>
        private IEnumerable<PresetItem> _availablePresets = Enumerable.Empty<PresetItem>();
        public IEnumerable<PresetItem> AvailablePreests
        {
            get => _availablePresets;
            set
            {
                _availablePresets = value;
                NotifyPropertyChanged();
            }
        }

    }
}

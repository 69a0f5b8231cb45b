/*
 * Bindable equalizer state: a voice preset plus seven ControlUnitVolumeItem bands, one per
 * frequency. The preset is stored as an EqualizerVoicePresets value but exposed as an int. A list
 * control can therefore bind its items to AvailableEqualizerVoicePresets and its selected key to
 * CurrentVoicePreset.
 */
using ConferenceIntegration.Models.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitEqualizerItem : INotifyPropertyChanged
    {
        public Dictionary<int, string> AvailableEqualizerVoicePresets
        {
            get
            {
                // Rebuilt on every read from all enum members, keyed by numeric value and showing
                // the member name; for example, a member Original with value n becomes the pair n
                // → "Original".
                return Enum.GetValues(typeof(EqualizerVoicePresets))
                    .Cast<EqualizerVoicePresets>()
                    .ToDictionary(t => (int)t, t => t.ToString());
            }
        }

        private EqualizerVoicePresets _currentVoicePreset = EqualizerVoicePresets.Original;

        public int CurrentVoicePreset
        {
            get
            {
                return (int)_currentVoicePreset;
            }
            set
            {
                // Casting an int to the enum does no range check, so a number with no matching
                // member is stored and read back unchanged.
                _currentVoicePreset = (EqualizerVoicePresets)value;
                NotifyPropertyChanged();
            }
        }

        private bool _currentVoicePresetIsEnable = true;
        public bool CurrentVoicePresetIsEnable
        {
            get
            {
                return _currentVoicePresetIsEnable;
            }

            set
            {
                _currentVoicePresetIsEnable = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The band names start with an underscore because C# identifiers cannot begin with a
        /// digit. Each band object is created once, and bindings go through it.
        /// </summary>
        public ControlUnitVolumeItem _100Hz { get; private set; } = new();
        public ControlUnitVolumeItem _215Hz { get; private set; } = new();
        public ControlUnitVolumeItem _400Hz { get; private set; } = new();
        public ControlUnitVolumeItem _1000Hz { get; private set; } = new();
        public ControlUnitVolumeItem _2200Hz { get; private set; } = new();
        public ControlUnitVolumeItem _5000Hz { get; private set; } = new();
        public ControlUnitVolumeItem _11500Hz { get; private set; } = new();

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

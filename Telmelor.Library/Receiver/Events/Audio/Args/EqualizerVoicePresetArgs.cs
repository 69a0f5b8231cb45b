/*
 * Carries one EqualizerVoicePresets value for the EqualizerVoicePreset receive event, read-only
 * after construction.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class EqualizerVoicePresetArgs
    {
        public EqualizerVoicePresets Preset { get; }

        internal EqualizerVoicePresetArgs(EqualizerVoicePresets preset)
        {
            Preset = preset;
        }
    }
}

/*
 * Argument classes for control-unit events. The three wireless-status classes wrap an IEnumerable
 * of per-microphone records and store it exactly as passed. If it is a lazy query, each handler
 * that enumerates it runs the query again, and if the owner later changes the underlying list,
 * handlers see the change. The enum-valued classes each hold one setting. The five parameterless
 * classes carry no data: the event itself is the signal, and the args exist only to fit
 * EventHandler<T>.
 */
using System.Collections.Generic;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Event.ControlUnit.Args
{
    public class OnlineStatusArgs
    {
        /// <summary>
        /// There is no null check, so a null sequence is stored and any handler that iterates it
        /// will throw.
        /// </summary>
        public OnlineStatusArgs(IEnumerable<MicrophoneOnlineStatus> onlineStatuses)
        {
            OnlineStatuses = onlineStatuses;
        }

        public IEnumerable<MicrophoneOnlineStatus> OnlineStatuses { get; private set; }

    }

    public class BatteryStatusArgs
    {
        public BatteryStatusArgs(IEnumerable<MicrophoneBatteryStatus> batteryStatuses)
        {
            BatteryStatuses = batteryStatuses;
        }

        public IEnumerable<MicrophoneBatteryStatus> BatteryStatuses { get; private set; }

    }

    public class SignalStrengthArgs
    {
        public SignalStrengthArgs(IEnumerable<MicrophoneSignalStrength> signalStrengths)
        {
            SignalStrengths = signalStrengths;
        }

        public IEnumerable<MicrophoneSignalStrength> SignalStrengths { get; private set; }

    }

    public class ConferenceModeArgs
    {
        public ConferenceModeArgs(Models.ConferenceMode mode)
        {
            Mode = mode;
        }
        public Models.ConferenceMode Mode { get; private set; }
    }

    public class SpeakersAmountArgs
    {
        public SpeakersAmountArgs(Models.Speakers amount)
        {
            Amount = amount;
        }
        public Models.Speakers Amount { get; private set; }
    }

    public class ControlUnitLanguageArgs
    {
        public ControlUnitLanguageArgs(Models.ControlUnitLanguage language)
        {
            Language = language;
        }
        public Models.ControlUnitLanguage Language { get; private set; }
    }

    public class ShowMicrophoneFirmwareCompletedArgs
    {
        public ShowMicrophoneFirmwareCompletedArgs()
        {

        }
    }

    public class HideMicrophoneFirmwareCompletedArgs
    {
        public HideMicrophoneFirmwareCompletedArgs()
        {

        }
    }

    public class HandShakeReveiceArgs
    {
        public HandShakeReveiceArgs()
        {

        }
    }

    public class HandShakeSentArgs
    {
        public HandShakeSentArgs()
        {

        }
    }

    public class DeviceModeChangedArgs
    {
        public DeviceModeChangedArgs()
        {

        }
    }
}

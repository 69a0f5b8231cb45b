/*
 * Hub for control-unit notifications: wireless status lists, conference, speaker and language
 * settings, firmware display, handshake traffic and mode changes. Outside code subscribes to the
 * public events. Library code raises them through the internal Handler methods, which pass the
 * sender and arguments through unchanged. Because each Handler has the EventHandler<T> shape, it
 * can be attached to a producer's event to relay it.
 */
using System;

namespace Telmelor.Library.Event.ControlUnit
{
    public class DeviceControlUnitEvents
    {
        public event EventHandler<Args.OnlineStatusArgs> OnlineStatus;
        public event EventHandler<Args.BatteryStatusArgs> BatteryStatus;
        public event EventHandler<Args.SignalStrengthArgs> SignalStrength;
        public event EventHandler<Args.ConferenceModeArgs> ConferenceMode;
        public event EventHandler<Args.SpeakersAmountArgs> SpeakersAmount;
        public event EventHandler<Args.ControlUnitLanguageArgs> ControlUnitLanguage;
        public event EventHandler<Args.ShowMicrophoneFirmwareCompletedArgs> ShowMicrophoneFirmwareCompleted;
        public event EventHandler<Args.HideMicrophoneFirmwareCompletedArgs> HideMicrophoneFirmwareCompleted;
        public event EventHandler<Args.HandShakeReveiceArgs> HandShakeReveice;
        public event EventHandler<Args.HandShakeSentArgs> HandShakeSent;
        public event EventHandler<Args.DeviceModeChangedArgs> DeviceModeChanged;


        /// <summary>
        /// With no subscribers this does nothing. The same args reference goes to every subscriber,
        /// so all of them enumerate the same sequence.
        /// </summary>
        internal void HandlerOnlineStatus(object sender, Args.OnlineStatusArgs args)
        {
            OnlineStatus?.Invoke(sender, args);
        }

        internal void HandlerBatteryStatus(object sender, Args.BatteryStatusArgs args)
        {
            BatteryStatus?.Invoke(sender, args);
        }

        internal void HandlerSignalStrength(object sender, Args.SignalStrengthArgs args)
        {
            SignalStrength?.Invoke(sender, args);
        }

        internal void HandlerConferenceMode(object sender, Args.ConferenceModeArgs args)
        {
            ConferenceMode?.Invoke(sender, args);
        }

        internal void HandlerSpeakersAmount(object sender, Args.SpeakersAmountArgs args)
        {
            SpeakersAmount?.Invoke(sender, args);
        }

        internal void HandlerControlUnitLanguage(object sender, Args.ControlUnitLanguageArgs args)
        {
            ControlUnitLanguage?.Invoke(sender, args);
        }


        /// <summary>
        /// The parameter is named e rather than args, but this forwards exactly like the others.
        /// Its args class has no data, so subscribers learn only that the event fired.
        /// </summary>
        internal void HandlerShowMicrophoneFirmwareCompleted(object sender, Args.ShowMicrophoneFirmwareCompletedArgs e)
        {
            ShowMicrophoneFirmwareCompleted?.Invoke(sender, e);
        }

        internal void HandlerHideMicrophoneFirmwareCompleted(object sender, Args.HideMicrophoneFirmwareCompletedArgs e)
        {
            HideMicrophoneFirmwareCompleted?.Invoke(sender, e);
        }

        /// <summary>
        /// Receive and send are separate events with empty args, so the sender object is the only
        /// context a subscriber gets.
        /// </summary>
        internal void HandlerHandShakeReveice(object sender, Args.HandShakeReveiceArgs args)
        {
            HandShakeReveice?.Invoke(sender, args);
        }
        internal void HandlerHandShakeSent(object sender, Args.HandShakeSentArgs args)
        {
            HandShakeSent?.Invoke(sender, args);
        }

        internal void HandlerDeviceModeChanged(object sender, Args.DeviceModeChangedArgs args)
        {
            DeviceModeChanged?.Invoke(sender, args);
        }
    }


}

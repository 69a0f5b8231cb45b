/*
 * Groups the control-unit notifications as public events, each paired with an internal Handler
 * method whose signature fits EventHandler, so it can be attached to a source event to forward it
 * or called directly to raise it. Forwarding keeps the original sender, so subscribers see the
 * object that raised the source event, not this one. Subscribers run synchronously on the raising
 * thread, in subscription order.
 */
using System;

using Telmelor.Library.Receiver.Events.ControlUnit.Args;

namespace Telmelor.Library.Receiver.Events.ControlUnit
{
    internal class ReceiveControlUnitEvents
    {
        /// <summary>
        /// Each event is nullable because its backing delegate stays null until the first
        /// subscriber attaches.
        /// </summary>
        public event EventHandler<OnlineStatusArgs>? OnlineStatus;
        public event EventHandler<BatteryStatusArgs>? BatteryStatus;
        public event EventHandler<SignalStrengthStatusArgs>? SignalStrength;
        public event EventHandler<ConferenceModeArgs>? ConferenceMode;
        public event EventHandler<SpeakersAmountArgs>? SpeakersAmount;
        public event EventHandler<ControlUnitLanguageArgs>? ControlUnitLanguage;
        public event EventHandler<ShowMicrophoneFirmwareCompletedArgs>? ShowMicrophoneFirmwareCompleted;
        public event EventHandler<HideMicrophoneFirmwareCompletedArgs>? HideMicrophoneFirmwareCompleted; 
        public event EventHandler<ReceiveCurrentConfigurationArgs>? ReceiveCurrentConfiguration;
        public event EventHandler<HandShakeReveiceArgs>? HandShakeReveice;
        public event EventHandler<SetupConferenceModeArgs>? SetupConferenceMode;

        /// <summary>
        /// The null-conditional Invoke reads the delegate once, so raising with no subscribers does
        /// nothing and a concurrent unsubscribe cannot cause a null dereference; a throwing
        /// subscriber stops later ones and the exception reaches the caller.
        /// </summary>
        internal void HandlerOnlineStatus(object? sender, OnlineStatusArgs args) => OnlineStatus?.Invoke(sender, args);
        internal void HandlerBatteryStatus(object? sender, BatteryStatusArgs args) => BatteryStatus?.Invoke(sender, args);
        internal void HandlerSignalStrength(object? senser, SignalStrengthStatusArgs args)=> SignalStrength?.Invoke(senser, args);
        internal void HandlerConferenceMode(object? sender, ConferenceModeArgs args) => ConferenceMode?.Invoke(sender, args);
        internal void HandlerSpeakersAmount(object? sender, SpeakersAmountArgs args) => SpeakersAmount?.Invoke(sender, args);
        internal void HandlerControlUnitLanguage(object? sender, ControlUnitLanguageArgs args) => ControlUnitLanguage?.Invoke(sender, args);
        internal void HandlerShowMicrophoneFirmwareCompleted(object? sender, ShowMicrophoneFirmwareCompletedArgs e) => ShowMicrophoneFirmwareCompleted?.Invoke(sender, e);
        internal void HandlerHideMicrophoneFirmwareCompleted(object? sender, HideMicrophoneFirmwareCompletedArgs e) => HideMicrophoneFirmwareCompleted?.Invoke(sender, e);
        internal void HandlerReceiveCurrentConfiguration(object? sender, ReceiveCurrentConfigurationArgs args) => ReceiveCurrentConfiguration?.Invoke(sender, args);
        internal void HandlerHandShakeReveice(object? sender, HandShakeReveiceArgs args) => HandShakeReveice?.Invoke(sender, args);
        internal void HandlerSetupConferenceMode(object? sender, SetupConferenceModeArgs args) => SetupConferenceMode?.Invoke(sender, args);
    }
}

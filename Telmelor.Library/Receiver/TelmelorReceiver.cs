/*
 * Turns raw device bytes into typed events. SetMessage hands a copy of the buffer to
 * SeperateMessages, which walks it byte by byte and cuts out 5-byte FE..FC status frames, 12-byte
 * keep-alives and FC FC-terminated status lists. It drops bytes that start none of them and falls
 * back to the whole buffer when nothing is found. Each frame is then routed by length: 24 bytes go
 * to the per-microphone table parsers, 123 bytes are unpacked field by field as a configuration
 * snapshot, and any other length goes through ReceiverParser and a switch on method and state. All
 * events go out through the ReceiveEvents object in Events, and two configuration flags gate the
 * card-ejection and debug events.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Telmelor.Library.Models;
using Telmelor.Library.Receiver.Events;
using Telmelor.Library.Receiver.Events.Audio.Args;
using Telmelor.Library.Receiver.Events.Common.Args;
using Telmelor.Library.Receiver.Events.ControlUnit.Args;
using Telmelor.Library.Receiver.Events.Microphone.Args;
using Telmelor.Library.Receiver.Events.NFC.Args;
using Telmelor.Library.Receiver.Events.Singin.Args;
using Telmelor.Library.Receiver.Events.Voting.Args;
using Telmelor.Library.Receiver.Interfaces;
using Telmelor.Library.Receiver.Parser;
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver
{
    /// <summary>
    /// Splits raw socket data into telegrams and raises a typed event for each one it recognises.
    /// </summary>
    internal class TelmelorReceiver : ITelmelorReceiver
    {
        /// <summary>
        /// May be null; every use in SetMessage is guarded, so a receiver built without logging
        /// still dispatches events.
        /// </summary>
        private readonly ILogger<TelmelorReceiver> logger;
        /// <summary>
        /// Unlike the logger, this is read without a null check on every SetMessage call and for
        /// card-ejection telegrams, so it must be supplied.
        /// </summary>
        private readonly IConfiguration configuration;

        public ReceiveEvents Events
        {
            get
            {
                return _events;
            }
            set
            {
                // Assigning null installs a fresh, empty ReceiveEvents instead of storing null,
                // which lets SetMessage call Events.ControlUnit, Events.Audio and the rest without
                // checking.
                if (value == null)
                    _events = new ReceiveEvents();
                else
                    _events = value;
            }
        }

        /// <summary>
        /// Initialised here so Events is usable even when the setter is never called.
        /// </summary>
        private ReceiveEvents _events = new ReceiveEvents();

        public TelmelorReceiver(ILogger<TelmelorReceiver> logger, IConfiguration configuration)
        {
            this.logger = logger;
            this.configuration = configuration;
        }

        /// <summary>
        /// Returns false rather than throwing when the sequence would run past the end of the
        /// message.
        /// </summary>
        private static bool IsPartsEquals(byte[] message, int index, byte[] sekwencja)
        {
            // Callers probe ahead, for example index + 22 for the status-list terminator, so the
            // start can lie past the end. With a 10-byte message, index 8 and a 3-byte sequence, 8
            // + 3 = 11 > 10 gives false here instead of an IndexOutOfRangeException in the loop.
            if (index + sekwencja.Length > message.Length)
            {
                return false;
            }
            else
            {
                // Stops at the first differing byte; an empty sequence matches at any index up to
                // message.Length.
                for (int x = 0; x < sekwencja.Length; x++)
                {
                    if (message[index + x] != sekwencja[x])
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Splits the buffer at recognised frame boundaries and steps over any byte that does not
        /// start one.
        /// </summary>
        private static List<byte[]> SeperateMessages(byte[] message)
        {
            // Each frame added is a fresh copy made through ArraySegment.ToArray, so frames do not
            // share storage with the input buffer.
            List<byte[]> list = new List<byte[]>();

            // An empty or null buffer yields no frames at all and skips the whole-buffer fallback
            // at the end, so SetMessage dispatches nothing for it.
            if (message == null || message.Length == 0)
                return list;

            var index = 0;
            // Each pass either consumes one complete frame and continues, or falls to the bottom
            // and advances one byte, so the loop always ends.
            while (index < message.Length)
            {
                //Standardowa odpowiedź komunikująca zmianę statusu
                if (message[index] == 0xfe)
                {
                    // Short status frame: 5 bytes, starting with 0xFE and ending with 0xFC at
                    // offset 4.
                    if ((index + 5) <= message.Length)
                    {
                        // A 0xFE with anything else at offset 4 is not a frame start, and 0xFE
                        // cannot begin the 00-prefixed headers below either, so it is skipped by
                        // index++. For example, FE 01 02 03 FC FE gives one 5-byte frame and drops
                        // the trailing FE.
                        if (message[index + (5 - 1)] == 0xfc)
                        {
                            list.Add(new ArraySegment<byte>(message, index, 5).ToArray());
                            index = index + 5;
                            continue;
                        }
                    }
                }

                // KeepAlive
                if (IsPartsEquals(message, index, new byte[] { 0x00, 0x0A, 0x03 }))
                {
                    // Keep-alive frame: 12 bytes, starting 00 0A 03 and ending FC FC at offsets 10
                    // and 11.
                    if ((index + 12) <= message.Length)
                    {
                        if (message[index + (12 - 2)] == 0xfc)
                            if (message[index + (12 - 1)] == 0xfc)
                            {
                                // At 12 bytes this frame is neither 24 nor 123 long, so SetMessage
                                // sends it through ReceiverParser like any short telegram.
                                list.Add(new ArraySegment<byte>(message, index, 12).ToArray());
                                index = index + 12;
                                continue;
                            }
                    }
                }

                // Avaible Messages
                if (IsPartsEquals(message, index, new byte[] { 0x00, 0x16, 0x13 }) ||
                    IsPartsEquals(message, index, new byte[] { 0x00, 0x16, 0x12 }) ||
                    IsPartsEquals(message, index, new byte[] { 0x00, 0x16, 0x11 }))
                {
                    // Status-list frames are 24 bytes when bytes 22-23 are FC FC, whatever FC
                    // bytes the data holds; otherwise they end at the first FC FC pair, which is
                    // included in the frame.
                    var doubleFcPosition = IsPartsEquals(message, index + 22, new byte[] { 0xfc, 0xfc }) ? index + 22 : FindDoubleFc(message, index);
                    // With no terminating pair the header is skipped one byte at a time like
                    // noise.
                    if (doubleFcPosition >= 0)
                    {
                        // The length counts the two FC bytes. With the pair at index + 22 it is 22
                        // + 2 = 24, the size SetMessage routes to the table parsers; a pair found
                        // at index + 10 instead yields a 12-byte frame that goes to
                        // ReceiverParser.
                        var length = doubleFcPosition - index + 2;
                        list.Add(new ArraySegment<byte>(message, index, length).ToArray());
                        index = index + length;
                        continue;
                    }
                }

                // Unrecognised bytes are dropped rather than kept as a frame of their own, unless
                // no frame at all is found.
                index++;
            }

            // If nothing matched, the whole buffer is passed on as one message so that the
            // length-based parsing below still sees it.
            if (list.Count == 0)
            {
                // Only this path can deliver the 123-byte snapshot that SetMessage expects with
                // 0x70 at byte 1. The status-list rule gives frames with 0x16 at byte 1, and the
                // other rules give 5 or 12 bytes. So that snapshot is handled only when the buffer
                // holds nothing the rules above recognise.
                list.Add(message.ToArray());
            }

            return list;
        }



        /// <summary>
        /// Returns the index of the first 0xFC in an FC FC pair, or -1; the bound stops x+1 from
        /// reading past the end.
        /// </summary>
        private static int FindDoubleFc(byte[] message, int startIndex)
        {
            for (int x = startIndex; x < message.Length - 1; x++)
            {
                if (message[x] == 0xfc)
                    if (message[x + 1] == 0xfc)
                        return x;
            }

            return -1;
        }

        /// <summary>
        /// Frames are dispatched in buffer order. Enumerable.ToArray throws ArgumentNullException
        /// on a null message before anything is raised; an empty array produces no frames and only
        /// the debug event at the end.
        /// </summary>
        public void SetMessage(byte[] message)
        {
            // Works on a copy, so the caller's buffer is never modified.
            var messages = SeperateMessages(message.ToArray()).ToList();

            foreach (var m in messages)
            {
                if (logger != null)
                {
                    // Logs each frame as space-separated hex, e.g. FE 01 02 03 FC, before it is
                    // dispatched.
                    logger.LogInformation("App <- Device RawMessage: {0}", BitConverter.ToString(m).Replace("-", " "));
                }

                // 24-byte frames are per-microphone status tables; byte 2 picks online, battery or
                // signal.
                if (m.Length == 24)
                {
                    // Byte 2 is the third header byte the separator matched (00 16 11, 12 or 13),
                    // so frames from that rule always hit a case. Any other 24-byte frame falls
                    // into default and raises nothing.
                    var type = m[2];

                    switch (type)
                    {
                        case 0x11:
                            // Each parser receives its own copy of the frame.
                            var onlineStatuses = OnlineStatusParser.Get(m.ToArray());
                            Events.ControlUnit.HandlerOnlineStatus(this, new OnlineStatusArgs(onlineStatuses));
                            break;
                        case 0x12:
                            var batteryStatuses = BatteryStatusParser.Get(m.ToArray());
                            Events.ControlUnit.HandlerBatteryStatus(this, new BatteryStatusArgs(batteryStatuses));
                            break;
                        case 0x13:
                            var signalStrengths = SignalStrengthParser.Get(m.ToArray());
                            Events.ControlUnit.HandlerSignalStrength(this, new SignalStrengthStatusArgs(signalStrengths));
                            break;
                        default:
                            break;
                    }
                }
                else if (m.Length == 123)
                {
                    // This returns from the whole method, so the remaining messages in this batch
                    // and the debug event are skipped.
                    if (m[1] != 0x70)
                        return;

                    // tryb konferencji
                    var modeByte = m[2];
                    // Mode is sent as a low nibble but the enum uses the high nibble, e.g. 0x02
                    // becomes 0x20.
                    modeByte = (byte)(modeByte << 4);
                    Events.ControlUnit.HandlerConferenceMode(this, new ConferenceModeArgs((ConferenceMode)modeByte));

                    // 03 - liczba głośników
                    switch (m[3])
                    {
                        case 0x01:
                            Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs(Speakers.Speaker1));
                            break;
                        case 0x02:
                            Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs(Speakers.Speaker2));
                            break;
                        case 0x04:
                            Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs(Speakers.Speaker4));
                            break;
                        case 0x06:
                            Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs(Speakers.Speaker6));
                            break;
                        case 0x14:
                            Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs(Speakers.Speaker20));
                            break;
                        // Counts 3 and 5 raise no event.
                        case 0x03:
                        case 0x05:
                            break;
                    }

                    // Byte 4 is cast without a range check, so a code with no matching
                    // ControlUnitLanguage member is still raised as a bare numeric value; the same
                    // holds for the preset at byte 11.
                    Events.ControlUnit.HandlerControlUnitLanguage(this, new ControlUnitLanguageArgs((ControlUnitLanguage)m[4]));

                    // Volumes arrive as positive attenuation and are negated, e.g. 0x0A becomes
                    // -10.
                    Events.Audio.HandlerVolumeLineIn(this, new VolumeLineInArgs(-1 * m[5]));

                    // Byte 6 is line-out and byte 7 unit line-out, both negated the same way, so
                    // 0x00 stays 0.
                    Events.Audio.HandlerVolumeLineOut(this, new VolumeLineOutArgs(-1 * m[6]));


                    Events.Audio.HandlerUnitVolumeLineOut(this, new UnitVolumeLineOutArgs(-1 * m[7]));

                    // Tone is offset by 12, so 0 becomes -12 and 24 becomes +12.
                    Events.Audio.HandlerAlt(this, new AltArgs(m[9] - 12));
                    // Bass at byte 10 uses the same offset of 12 as Alt at byte 9.
                    Events.Audio.HandlerBass(this, new BassArgs(m[10] - 12));

                    Events.Audio.HandlerEqualizerVoicePreset(this, new EqualizerVoicePresetArgs((EqualizerVoicePresets)m[11]));

                    // EQ gains are offset by 20, e.g. 0x1A becomes +6.
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ100Hz, m[12] - 20));
                    // The seven gains sit in bytes 12 to 18 in ascending frequency order.
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ215Hz, m[13] - 20));
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ400Hz, m[14] - 20));
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ1000Hz, m[15] - 20));
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ2200Hz, m[16] - 20));
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ5000Hz, m[17] - 20));
                    Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs(EqualizerFrequency.EQ11500Hz, m[18] - 20));
                }
                else
                {
                    // Every other length is treated as a short telegram and dispatched on method
                    // and state.
                    var parsedMessage = ReceiverParser.Parse(m.ToArray());

                    // A method with no case here, or a listed method with an unlisted state,
                    // raises nothing, and the loop moves on to the next frame.
                    switch (parsedMessage.Method)
                    {
                        case ReceiveMethod.RequestOnOff:
                            // State codes for a method are unrelated to each other; a state not
                            // listed raises no event.
                            if (parsedMessage.State == 0x0B)
                            {
                                Events.Microphone.HandlerCharimanRequestAllOff(this, new CharimanRequestAllOffArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x02)
                            {
                                // Request events carry the whole parsed telegram, while most
                                // events further down pass only Message or no data.
                                Events.Microphone.HandlerRequestVoice(this, new RequestVoiceArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x03)
                            {
                                Events.Microphone.HandlerRequestEndTalk(this, new RequestEndTalkArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x01)
                            {
                                Events.Microphone.HandlerRequestCloseMicrophone(this, new RequestCloseMicrophoneArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x00)
                            {
                                Events.Microphone.HandlerRequestOpenMicrophone(this, new RequestOpenMicrophoneArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x04)
                            {
                                Events.Microphone.HandlerRequestFormalApplication(this, new RequestFormalApplicationArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x05)
                            {
                                Events.Microphone.HandlerRequestAdVocem(this, new RequestAdVocemArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x09)
                            {
                                // Muted and unmuted carry no data from the telegram, only the fact
                                // that it arrived.
                                Events.Microphone.HandlerMicrophonesMuted(this, new MicrophonesMutedArgs());
                            }
                            else if (parsedMessage.State == 0x0A)
                            {
                                Events.Microphone.HandlerMicrophonesUnmuted(this, new MicrophonesUnmutedArgs());
                            }
                            else if (parsedMessage.State == 0x0C)
                            {
                                Events.Microphone.HandlerChairmanGiveVoice(this, new ChairmanGiveVoiceArgs(parsedMessage.Message));
                            }
                            break;
                        case ReceiveMethod.VoteResult:
                            if (logger != null)
                            {
                                // This is logged in addition to the raw-message line above, so the
                                // same bytes appear twice in the log.
                                logger.LogInformation("Telmelor Receiver Rozwiązano request jako voteResult " + BitConverter.ToString(m).Replace("-", " "));
                            }
                            // Raised for every state of this method, unlike the other methods,
                            // which filter on State.
                            Events.Voting.HandlerVoteResult(this, new VoteResultRequestArgs(parsedMessage));
                            break;
                        case ReceiveMethod.ReadNfcCard:
                            // States 2 and 3 mean sign-in traffic; any other state is treated as a
                            // card read.
                            if (parsedMessage.State == 0x02)
                            {
                                Events.SingIn.HandlerConfirmSignInStart(this, new ConfirmSignInStartArgs(parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x03)
                            {
                                Events.SingIn.HandlerSingInResponse(this, new SingInResponseArgs(parsedMessage.Message));
                            }
                            else
                            {
                                Events.Nfc.HandlerNfcCardReadRequest(this, new NfcCardReadRequestArgs(parsedMessage));
                            }
                            break;
                        case ReceiveMethod.VoteConfirm:
                            // States other than 1 and 2 are ignored.
                            if (parsedMessage.State == 0x01)
                            {
                                Events.Voting.HandlerConfirmVoteWithdrawIntoMeeting(this, new ConfirmVoteWithdrawIntoMeetingArgs(parsedMessage));
                            }
                            else if (parsedMessage.State == 0x02)
                            {
                                Events.Voting.HandlerConfirmedVoteStart(this, new ConfirmedVoteStartArgs(parsedMessage));
                            }
                            break;
                        case ReceiveMethod.UnitLanguage:
                            // This method carries voting and sign-in permission states as well as
                            // the language; only states 4 to 7 and 0x0F raise events.
                            if (parsedMessage.State == 0x04)
                            {
                                Events.Voting.HandlerVoteDisabled(this, new VoteDisabledArgs(parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x05)
                            {
                                Events.Voting.HandlerVoteEnabled(this, new VoteEnabledArgs(parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x06)
                            {
                                Events.SingIn.HandlerProhibitSignIn(this, new ProhibitSignInArgs(parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x07)
                            {
                                Events.SingIn.HandlerPermitSignIn(this, new PermitSignInArgs(parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x0F)
                            {
                                // State 0x0F carries the language code directly in Message.
                                Events.ControlUnit.HandlerControlUnitLanguage(this, new ControlUnitLanguageArgs((ControlUnitLanguage)parsedMessage.Message));
                            }
                            break;
                        case ReceiveMethod.CentralUnit:
                            // State 0 raises an event only for Message 1 or 3.
                            if (parsedMessage.State == 0x00)
                            {
                                if (parsedMessage.Message == 0x01)
                                {
                                    Events.ControlUnit.HandlerSetupConferenceMode(this, new SetupConferenceModeArgs());
                                }
                                else if (parsedMessage.Message == 0x03)
                                {
                                    Events.SingIn.HandlerSetupSignInMode(this, new SetupSignInModeArgs());
                                }
                            }
                            else if (parsedMessage.State == 0x0D)
                            {
                                // Starts as Off, so any Message other than the On value, including
                                // codes with no enum member, is reported as Off.
                                DelegateSpeakerStatus speakerStatus = DelegateSpeakerStatus.Off;
                                if (parsedMessage.Message == (int)DelegateSpeakerStatus.On)
                                {
                                    speakerStatus = DelegateSpeakerStatus.On;
                                }
                                Events.Audio.HandlerDelegateSpeakersStatus(this, new DelegateSpeakersStatusArgs(speakerStatus));
                            }
                            else if (parsedMessage.State == 0x0B)
                            {
                                // Message 1 shows, 0 hides, and any other value raises nothing.
                                if (parsedMessage.Message == 1)
                                    Events.ControlUnit.HandlerShowMicrophoneFirmwareCompleted(this, new ShowMicrophoneFirmwareCompletedArgs());
                                else if (parsedMessage.Message == 0)
                                    Events.ControlUnit.HandlerHideMicrophoneFirmwareCompleted(this, new HideMicrophoneFirmwareCompletedArgs());
                            }
                            else if (parsedMessage.State == 0x0E)
                            {
                                Events.ControlUnit.HandlerHandShakeReveice(this, new HandShakeReveiceArgs());
                            }

                            break;
                        case ReceiveMethod.VolumeSettings:
                            // The state byte itself is the DSP channel value, so the enum must
                            // match 0x01 and 0x61.
                            if (parsedMessage.State == (int)DspChannel.Channel2
                                || parsedMessage.State == (int)DspChannel.Channel1)
                            {
                                Events.Audio.HandlerDspChannelConfiguration(this, new DspChannelConfigurationArgs((DspChannel)parsedMessage.State, (DspChannelConfiguration)parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x00)
                            {
                                // High nibble is the conference mode and low nibble the speaker
                                // count, e.g. 0x32 gives mode 0x30 and speakers 0x02.
                                byte conferenceModeBits = (byte)parsedMessage.Message;

                                conferenceModeBits &= 0xF0;
                                byte speakersBits = (byte)parsedMessage.Message;
                                speakersBits &= 0x0F;

                                Events.ControlUnit.HandlerConferenceMode(this, new ConferenceModeArgs((ConferenceMode)conferenceModeBits));
                                // Unlike the 123-byte snapshot, which maps byte 3 through a
                                // switch, the low nibble is cast straight to Speakers, so only
                                // values 0 to 15 can arrive this way.
                                Events.ControlUnit.HandlerSpeakersAmount(this, new SpeakersAmountArgs((Speakers)speakersBits));
                                // Raised last, after the mode and speaker events decoded from the
                                // same telegram.
                                Events.ControlUnit.HandlerReceiveCurrentConfiguration(this, new ReceiveCurrentConfigurationArgs());
                            }
                            else if (parsedMessage.State == 0x11)
                            {
                                // Same scaling as the 123-byte snapshot: states 0x11, 0x41 and
                                // 0xF1 give negated volumes, and 0x21 and 0x31 subtract 12 from
                                // the tone value.
                                Events.Audio.HandlerVolumeLineIn(this, new VolumeLineInArgs(-1 * parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x21)
                            {
                                Events.Audio.HandlerAlt(this, new AltArgs(parsedMessage.Message - 12));
                            }
                            else if (parsedMessage.State == 0x31)
                            {
                                Events.Audio.HandlerBass(this, new BassArgs(parsedMessage.Message - 12));
                            }
                            else if (parsedMessage.State == 0x41)
                            {
                                Events.Audio.HandlerVolumeLineOut(this, new VolumeLineOutArgs(-1 * parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0xF1)
                            {
                                Events.Audio.HandlerUnitVolumeLineOut(this, new UnitVolumeLineOutArgs(-1 * parsedMessage.Message));
                            }
                            else if (parsedMessage.State == 0x71)
                            {
                                Events.Audio.HandlerEqualizerVoicePreset(this, new EqualizerVoicePresetArgs((EqualizerVoicePresets)parsedMessage.Message));
                            }
                            else if (parsedMessage.State == (int)EqualizerFrequency.EQ100Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ215Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ400Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ1000Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ2200Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ5000Hz ||
                                parsedMessage.State == (int)EqualizerFrequency.EQ11500Hz)
                            {
                                // The state byte is cast straight to EqualizerFrequency, so the
                                // enum values must equal these state codes.
                                Events.Audio.HandlerEqualizerGain(this, new EqualizerGainArgs((EqualizerFrequency)parsedMessage.State, parsedMessage.Message - 20));
                            }
                            break;
                        case ReceiveMethod.NfcCardReRead:
                            // Only state 0 raises the re-read event.
                            if (parsedMessage.State == 0x00)
                            {
                                Events.Nfc.HandlerNfcCardReRead(this, new NfcCardReReadArgs(parsedMessage.Message));
                            }
                            break;
                        case ReceiveMethod.ContronUnitAction:
                            if (parsedMessage.State == 0x00)
                            {
                                // Card ejection is reported only when this integration flag is
                                // enabled; otherwise the telegram is dropped.
                                if (configuration.GetValue<bool>("Integration:SupportTelegramLogoutMicrophone", false))
                                {
                                    Events.Nfc.HandlerNfcCardEjected(this, new NfcCardEjectedArgs(parsedMessage.Message));
                                }
                            }
                            break;
                    }
                }
            }

            // Raised once per SetMessage call, not per telegram, and only when debug is
            // configured.
            if (configuration.GetValue<bool>("Global:Debug", false))
            {
                Events.Common.HandlerAnyTelegramReceive(this, new AnyTelegramReceiverArgs());
            }
        }
    }
}

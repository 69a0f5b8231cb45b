using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Linq;
using Telmelor.Library.Models;
using Telmelor.Library.Sender.Interface;
using Telmelor.Library.Sender.Parser;

namespace Telmelor.Library.Sender
{
    internal class TelmelorSender : ITelmelorSender
    {

        /// <summary>
        /// Eight-byte template that every command starts from. Bytes 3 to 5 carry the command
        /// group, the sub-command and a one-byte parameter, and the other bytes keep the values
        /// given here unless a method overwrites them. Every method copies it with ToArray() so one
        /// call's edits do not show up in the next frame.
        /// </summary>
        readonly byte[] rawMessage = { 0x00, 0x06, 0x00, 0x01, 0x00, 0xff, 0xfc, 0xfc };
        private readonly ILogger<TelmelorSender> _logger;

        public TelmelorSender(ILogger<TelmelorSender> logger)
        {
            _logger = logger;
        }

        public byte[] HandshakeRequest()
        {
            // HandshakeRequest overwrites bytes 0 to 5 explicitly. Only bytes 6 and 7 (0xfc 0xfc)
            // come from the template.
            var request = rawMessage.ToArray();
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x00;
            request[4] = 0x0e;
            request[5] = 0x00;
            _logger?.LogInformation($"App -> Device HandshakeRequest: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetYear()
        {
            // Each Set* clock method reads DateTime.Now on its own. Frames built one after another
            // can therefore straddle a minute or day boundary.
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x01;
            // The year is sent as an offset from 2016, for example 2025 -> 9 (0x09).
            // Convert.ToByte throws OverflowException if the result falls outside 0..255.
            request[5] = Convert.ToByte(dateTime.Year - 2016);
            _logger?.LogInformation($"App -> Device SetYear: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetMonth()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x11;
            request[5] = Convert.ToByte(dateTime.Month);
            _logger?.LogInformation($"App -> Device SetMonth: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetDay()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x31;
            // This sends the weekday, not the day of the month. DayOfWeek converts to 0 for Sunday
            // through 6 for Saturday, while SetDate sends the day of the month.
            request[5] = Convert.ToByte(dateTime.DayOfWeek);
            _logger?.LogInformation($"App -> Device SetDay: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetDate()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x21;
            request[5] = Convert.ToByte(dateTime.Day);
            _logger?.LogInformation($"App -> Device SetDate: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetHour()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x41;
            request[5] = Convert.ToByte(dateTime.Hour);
            _logger?.LogInformation($"App -> Device SetHour: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetMinute()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x51;
            request[5] = Convert.ToByte(dateTime.Minute);
            _logger?.LogInformation($"App -> Device SetMinute: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetSecond()
        {
            DateTime dateTime = DateTime.Now;

            var request = rawMessage.ToArray();
            request[3] = 0x0e;
            request[4] = 0x61;
            request[5] = Convert.ToByte(dateTime.Second);
            _logger?.LogInformation($"App -> Device SetSecond: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] IndicatorTurnOff(int MicrophoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x22;
            request[4] = 0x00;
            SetMicrophoneId(request, MicrophoneID);
            _logger?.LogInformation($"App -> Device IndicatorTurnOff: {BitConverter.ToString(request).Replace("-", " ")}");
            return request.ToArray();
        }

        public byte[] IndicatorRedTurnOn(int MicrophoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x24;
            request[4] = 0x00;
            SetMicrophoneId(request, MicrophoneID);
            _logger?.LogInformation($"App -> Device IndicatorRedTurnOn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request.ToArray();
        }
        public byte[] IndicatorGreenTurnOn(int MicrophoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x25;
            request[4] = 0x00;
            SetMicrophoneId(request, MicrophoneID);
            _logger?.LogInformation($"App -> Device IndicatorGreenTurnOn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request.ToArray();
        }

        public byte[] SetConferenceModeAndMaxSpeaker(ConferenceMode mode, Speakers speaker)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            request[4] = 0x00;
            // SenderParser packs the mode and the speaker limit into the single parameter byte.
            request[5] = SenderParser.GetModeSpeaker(mode, speaker);
            _logger?.LogInformation($"App -> Device SetConferenceModeAndMaxSpeaker: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnOffRequestWaiting(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0x0e;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("TurnOffRequestWaiting, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnOffRequestWaiting: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] RejectRequest(int microphoneID)
        {
            // The second ToArray() makes one more copy; the bytes are the same as with a single
            // copy.
            var request = rawMessage.ToArray().ToArray();
            request[3] = 0x11;
            request[4] = 0x03;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("RejectRequest, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device RejectRequest: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnMicrophoneOn(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0x00;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("TurnMicrophoneOn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnMicrophoneOn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnMicrophoneOff(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0x01;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("TurnMicrophoneOff, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnMicrophoneOff: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnAllMicrophoneOff()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0xf1;
            // 0xff in byte 5 together with the 0xf1 sub-command addresses all microphones instead
            // of one ID.
            request[5] = 0xff;
            Debug.WriteLine("TurnAllMicrophoneOff, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnAllMicrophoneOff: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] EnableNFCMode()
        {
            // NFC mode is toggled by byte 5 alone: 0x01 enables it and 0x00 disables it, both
            // under sub-command 0x07.
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            request[4] = 0x07;
            request[5] = 0x01;
            Debug.WriteLine("EnableNFCMode, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device EnableNFCMode: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] DisableNFCMode()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            request[4] = 0x07;
            request[5] = 0x00;
            Debug.WriteLine("DisableNFCMode, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device DisableNFCMode: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] LoginMicrophone(int microphoneID)
        {
            var request = rawMessage.ToArray();
            // Sign-in for one microphone uses group 0x19, while LogoutMicrophone uses group 0x21.
            request[3] = 0x19;
            request[4] = 0x00;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("LoginMicrophone, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device LoginMicrophone: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] LogoutMicrophone(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x21;
            request[4] = 0x00;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("LogoutMicrophone, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device LogoutMicrophone: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] EnableVotes()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x02;
            request[4] = 0x02;
            request[5] = 0x00;
            Debug.WriteLine("EnableVotes, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device EnableVotes: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] VotingResults()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x02;
            request[4] = 0x07;
            request[5] = 0x00;
            Debug.WriteLine("VotingResults, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device VotingResults: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] DisableVote(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x0c;
            request[4] = 0x04;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("DisableVote, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device DisableVote: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] EnableVote(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x0c;
            // Sub-command 0x05; for ID 300 bytes 4-5 are 0x15 0x2C.
            request[4] = 0x05;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("EnableVote, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device EnableVote: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] WithdrawVotes()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x02;
            request[4] = 0x01;
            request[5] = 0x00;
            Debug.WriteLine("WithdrawVotes, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device WithdrawVotes: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] IcIsRequired()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x17;
            request[4] = 0x04;
            // 0xaa is a fixed parameter shared by IcIsRequired and IcNotRequired; only sub-command
            // 0x04 or 0x03 differs.
            request[5] = 0xaa;
            Debug.WriteLine("IcIsRequired, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device IcIsRequired: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] CancelWaiting(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            // This builds exactly the same bytes as RejectRequest (group 0x11, sub-command 0x03).
            request[4] = 0x03;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("CancelWaiting, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device CancelWaiting: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] IcNotRequired()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x17;
            request[4] = 0x03;
            request[5] = 0xaa;
            Debug.WriteLine("IcNotRequired, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device IcNotRequired: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetVoteMode(VoteMode mode)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x02;
            request[4] = 0x00;
            // The VoteMode value is sent directly as the parameter byte.
            request[5] = (byte)mode;
            Debug.WriteLine("SetVoteMode, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetVoteMode: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] StartCheckSignIn(int expectedUsers)
        {
            var request = rawMessage.ToArray();
            // The count is capped at 255 so it fits in one byte. Values above 255 are all sent as
            // 0xff.
            if (expectedUsers > 255) expectedUsers = 255;
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x03;
            request[4] = 0x02;
            request[5] = (byte)expectedUsers;
            Debug.WriteLine("StartCheckSignIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device StartCheckSignIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] StartSuplementaryCheckSignIn(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x03;
            request[4] = 0x05;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("StartSuplementaryCheckSignIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device StartSuplementaryCheckSignIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] EndCheckSignIn()
        {
            var request = rawMessage.ToArray();
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x03;
            request[4] = 0x01;
            request[5] = 0x0;
            Debug.WriteLine("EndCheckSignIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device EndCheckSignIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] ProhibitSignIn(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x0c;
            request[4] = 0x06;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("ProhibitSignIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device ProhibitSignIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] PermitSignIn(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[0] = 0x00;
            request[1] = 0x06;
            request[2] = 0x00;
            request[3] = 0x0c;
            request[4] = 0x07;
            SetMicrophoneId(request, microphoneID);
            Debug.WriteLine("PermitSignIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device PermitSignIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] StartupCommand()
        {
            var request = rawMessage.ToArray();
            // Bytes 0 and 1 stay at the template's 0x00 0x06; only bytes 2 to 5 are set here.
            request[2] = 0x00;
            request[3] = 0x00;
            request[4] = 0x03;
            request[5] = 0x00;
            Debug.WriteLine("StartupCommand, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device StartupCommand: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetUnitVolumeLineOut(int volume)
        {
            // The input is a level in the range 0 down to -40. Positive values become 0, anything
            // below -40 becomes -255, and the sign is then flipped, so the byte is 0..40 or 255.
            // Example: -12 -> 0x0c, -50 -> 0xff.
            if (volume > 0) volume = 0;
            if (volume < -40) volume = -255;
            volume *= -1;
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            request[4] = 0xf1;
            request[5] = Convert.ToByte(volume);
            Debug.WriteLine("SetUnitVolumeLineOut, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetUnitVolumeLineOut: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetVolumeLineIn(int volume)
        {
            // Same mapping as SetUnitVolumeLineOut: 0..-40 is sent as 0..40, and anything below
            // -40 is sent as 255.
            if (volume > 0) volume = 0;
            if (volume < -40) volume = -255;
            volume *= -1;
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            request[4] = 0x11;
            request[5] = Convert.ToByte(volume);
            Debug.WriteLine("SetVolumeLineIn, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetVolumeLineIn: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetVolumeLineOut(int volume)
        {
            // Same mapping as SetUnitVolumeLineOut; only the sub-command in byte 4 differs (0x41).
            if (volume > 0) volume = 0;
            if (volume < -40) volume = -255;
            volume *= -1;
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            request[4] = 0x41;
            request[5] = Convert.ToByte(volume);
            Debug.WriteLine("SetVolumeLineOut, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetVolumeLineOut: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetAlt(int altLevel)
        {
            var request = rawMessage.ToArray();
            // The level is clamped to -12..12 and then offset by 12, so the byte is 0..24.
            // Example: -3 -> 9, 12 -> 24.
            if (altLevel > 12) altLevel = 12;
            if (altLevel < -12) altLevel = -12;
            altLevel += 12;
            request[3] = 0x01;
            request[4] = 0x21;
            request[5] = Convert.ToByte(altLevel);
            Debug.WriteLine("SetAlt, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetAlt: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetBass(int basLevel)
        {
            var request = rawMessage.ToArray();
            // Same clamp and offset as SetAlt. Example: -12 -> 0, 0 -> 12.
            if (basLevel > 12) basLevel = 12;
            if (basLevel < -12) basLevel = -12;
            basLevel += 12;
            request[3] = 0x01;
            request[4] = 0x31;
            request[5] = Convert.ToByte(basLevel);
            Debug.WriteLine("SetBass, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetBass: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetEqualizerGain(EqualizerFrequency equalizer, int gain)
        {
            var request = rawMessage.ToArray();
            // The gain is clamped to -20..20 and then offset by 20, so the byte is 0..40. Example:
            // -5 -> 15.
            if (gain > 20) gain = 20;
            if (gain < -20) gain = -20;
            gain += 20;
            request[3] = 0x01;
            // The EqualizerFrequency enum value itself is the sub-command byte, so its numeric
            // values must match the device's band codes.
            request[4] = (byte)equalizer;
            request[5] = Convert.ToByte(gain);
            Debug.WriteLine("SetEqualizerGain, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetEqualizerGain: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnOffDelegateSpeakers()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            request[4] = 0x0d;
            request[5] = 0x00;
            Debug.WriteLine("TurnOffDelegateSpeakers, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnOffDelegateSpeakers: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnOnDelegateSpeakers()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            request[4] = 0x0d;
            request[5] = 0x01;
            Debug.WriteLine("TurnOnDelegateSpeakers, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device TurnOnDelegateSpeakers: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetEqualizerPreset(EqualizerVoicePresets presets)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            request[4] = 0x71;
            // The preset enum value is sent directly as the parameter byte.
            request[5] = (byte)presets;
            Debug.WriteLine("SetEqualizerPreset, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetEqualizerPreset: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] GetCurrentConfiguration()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x05;
            request[4] = 0x00;
            request[5] = 0x03;
            Debug.WriteLine("GetCurrentConfiguration, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device GetCurrentConfiguration: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetControlUnitLanguage(ControlUnitLanguage language)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x0d;
            request[4] = 0x0f;
            // The language enum value is sent directly as the parameter byte.
            request[5] = (byte)language;
            Debug.WriteLine("SetControlUnitLanguage, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetControlUnitLanguage: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] SetDspChannelConfiguration(DspChannel channel, DspChannelConfiguration configuration)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x01;
            // The channel enum supplies the sub-command byte and the configuration enum supplies
            // the parameter byte. Both must hold values from 0 to 255.
            request[4] = (byte)channel;
            request[5] = (byte)configuration;
            Debug.WriteLine("SetDspChannelConfiguration, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device SetDspChannelConfiguration: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] ShowFirmwareOnMicrohone()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            // Sub-command 0x0b shows (0x01) or hides (0x00) the firmware display.
            request[4] = 0x0b;
            request[5] = 0x01;
            Debug.WriteLine("ShowFirmwareOnMicrohone, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device ShowFirmwareOnMicrohone: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] HideFirmwareOnMicrohone()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x00;
            request[4] = 0x0b;
            request[5] = 0x00;
            Debug.WriteLine("HideFirmwareOnMicrohone, Przygotowana wiadomość: {0}", BitConverter.ToString(request).Replace("-", " "));
            _logger?.LogInformation($"App -> Device HideFirmwareOnMicrohone: {BitConverter.ToString(request).Replace("-", " ")}");
            return request;
        }

        public byte[] TurnAllDelgateMicrophoneOff()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0xfb;
            // The 0xfb sub-command with 0xff targets every delegate microphone at once.
            request[5] = 0xff;
            return request;
        }

        public byte[] MicrophoneQueued(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0x0d;
            SetMicrophoneId(request, microphoneID);
            return request;
        }

        public byte[] AcceptQueueMicrophone(int microphoneID)
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0x02;
            SetMicrophoneId(request, microphoneID);
            return request;
        }

        public byte[] UnmuteMicrophones()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0xfa;
            request[5] = 0xff;
            return request;
        }

        public byte[] MuteMicrophones()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x11;
            request[4] = 0xf9;
            request[5] = 0xff;
            return request;
        }
        public byte[] StartRecording()
        {
            var request = rawMessage.ToArray();
            // Group 0x28 is recording. Byte 4 selects start (0x01) or stop (0x00), and byte 5
            // stays 0x01 in both.
            request[3] = 0x28;
            request[4] = 0x01;
            request[5] = 0x01;
            return request;
        }

        public byte[] StopRecording()
        {
            var request = rawMessage.ToArray();
            request[3] = 0x28;
            request[4] = 0x00;
            request[5] = 0x01;
            return request;
        }

        /// <summary>
        /// Puts a 12-bit microphone ID into the frame: IDs up to 255 fit in byte 5; larger IDs put
        /// the low eight bits in byte 5 and bits 8-11 in the high nibble of byte 4, above the
        /// sub-command (300 with sub-command 0x00 gives 0x10 0x2C).
        /// </summary>
        private static void SetMicrophoneId(byte[] request, int microphoneID)
        {
            if (microphoneID > 255)
            {
                request[4] += (byte)((microphoneID & 0xf00) >> 4);
                microphoneID &= 0xff;
            }
            request[5] = Convert.ToByte(microphoneID);
        }
    }
}

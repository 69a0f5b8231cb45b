/*
 * Tests, through the test double CentralUnitLink, that microphone and LED calls on link.Device go
 * out as the expected three-byte telegrams, and that telegrams sent by link.Unit raise the
 * matching microphone events. Telegrams are written as command, sub-command and microphone byte in
 * hex. Microphone ids above 255 keep their low byte in the third byte and carry their upper bits
 * in the sub-command's high nibble.
 */
using Telmelor.Library.Models;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorLibrary
{
    public class MicrophoneTests
    {
        [Fact]
        public void Switching_SendsEachTelegram_InCallOrder()
        {
            using var link = new CentralUnitLink();

            // Each call sends its own telegram in call order; FF in the third byte marks the calls
            // that address all microphones rather than one.
            link.Device.TurnMicrophoneOn(5);
            link.Device.TurnMicrophoneOff(5);
            link.Device.RejectRequest(6);
            link.Device.CancelWaiting(7);
            link.Device.MuteMicrophones();
            link.Device.UnmuteMicrophones();

            // Turning a microphone on also unmutes all (Device:ForceDisableMuteOnNextMicrophone).
            link.ExpectTelegrams("11 00 05", "11 FA FF", "11 01 05", "11 03 06", "11 03 07", "11 F9 FF", "11 FA FF");
        }

        [Fact]
        public void WithoutDirectTurnOn_MicrophoneIsQueuedThenAccepted()
        {
            // With direct turn-on disabled, TurnMicrophoneOn sends a queued telegram (0D) and then
            // an accept (02) for the same id; with the forced unmute disabled, no 11 FA FF
            // follows.
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000W,
                ("Device:SupportDirectTurnOnMicrophone", "false"), ("Device:ForceDisableMuteOnNextMicrophone", "false"));

            link.Device.TurnMicrophoneOn(9);
            link.Device.TurnMicrophoneOn(300);

            // Worked example for 300 = 0x12C: low byte 2C, upper bit 1 moves into the sub-command,
            // so 0D becomes 1D and 02 becomes 12.
            link.ExpectTelegrams("11 0D 09", "11 02 09", "11 1D 2C", "11 12 2C");
        }

        [Fact]
        public void RequestsFromTheFloor_RaiseTheirEvents_WithTheMicrophone()
        {
            using var link = new CentralUnitLink();
            var microphone = link.Device.Events.Microphone;
            microphone.RequsetOpenMicrophone += (_, e) => link.Log($"open {e.MicrophoneID}");
            microphone.RequestCloseMicrophone += (_, e) => link.Log($"close {e.MicrophoneID}");
            microphone.RequestVoice += (_, e) => link.Log($"voice {e.MicrophoneID}");
            microphone.RequestEndTalk += (_, e) => link.Log($"end {e.MicrophoneID}");
            microphone.FormalApplication += (_, e) => link.Log($"formal {e.MicrophoneId}");
            microphone.AdVocem += (_, e) => link.Log($"advocem {e.MicrophoneId}");
            microphone.CharimanRequestAllOff += (_, e) => link.Log($"all off {e.ChairmanMicrophoneID}");
            microphone.ChairmanGiveVoice += (_, e) => link.Log($"give voice {e.MicrophoneId}");
            microphone.Muted += (_, _) => link.Log("muted");
            microphone.UnMuted += (_, _) => link.Log("unmuted");

            // Sub-commands 00 to 0C select the event; 300 and 2604 (0xA2C) check that the upper
            // bits are put back into the id passed with the event.
            link.Unit.SendTelegram(0x11, 0x00, 5);
            link.Unit.SendTelegram(0x11, 0x01, 5);
            link.Unit.SendTelegram(0x11, 0x02, 300);
            link.Unit.SendTelegram(0x11, 0x03, 2604);
            link.Unit.SendTelegram(0x11, 0x04, 3);
            link.Unit.SendTelegram(0x11, 0x05, 13);
            link.Unit.SendTelegram(0x11, 0x0B, 1);
            link.Unit.SendTelegram(0x11, 0x0C, 14);
            link.Unit.SendTelegram(0x11, 0x09, 0);
            link.Unit.SendTelegram(0x11, 0x0A, 0);

            link.ExpectEvents("open 5", "close 5", "voice 300", "end 2604", "formal 3", "advocem 13",
                "all off 1", "give voice 14", "muted", "unmuted");
        }

        [Fact]
        public void LedIndicators_SendOffRedAndGreen()
        {
            using var link = new CentralUnitLink();

            link.Device.IndicatorRedTurnOn(4);
            link.Device.IndicatorGreenTurnOn(5);
            link.Device.IndicatorTurnOff(4);

            // Red uses command 24, green 25 and off 22, each with sub-command 00 and the
            // microphone id.
            link.ExpectTelegrams("24 00 04", "25 00 05", "22 00 04");
        }

        [Fact]
        public void LedThenVoteMode_LeavesNoLedIdInTheVoteMode()
        {
            using var link = new CentralUnitLink();

            link.Device.IndicatorRedTurnOn(7);
            link.Device.SetVoteMode(VoteMode.Rating);

            // The vote-mode telegram keeps sub-command 00 and carries the mode (2 for Rating), so
            // LED 7 from the previous call does not show up in it.
            link.ExpectTelegrams("24 00 07", "02 00 02");
        }

        [Fact]
        public void MicrophoneAbove255_CarriesItsUpperBitsAboveTheSubCommand()
        {
            using var link = new CentralUnitLink();

            link.Device.TurnMicrophoneOn(300);
            link.Device.TurnMicrophoneOff(300);
            link.Device.IndicatorRedTurnOn(300);
            link.Device.LoginMicrophone(300);

            // Each telegram shows the 0x10 upper-bit flag for 300 (00→10, 01→11) with low byte 2C;
            // the unmute telegram that follows the turn-on carries no id.
            link.ExpectTelegrams("11 10 2C", "11 FA FF", "11 11 2C", "24 10 2C", "19 10 2C");
        }
    }
}

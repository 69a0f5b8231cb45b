/*
 * Tests session-level traffic for a central unit: NFC mode and card login/logout, sign-in checks,
 * voting with per-microphone acknowledgement, and logging out during disconnect. Calls on
 * link.Device must produce exact telegram sequences, and telegrams from link.Unit must raise the
 * matching NFC, voting, sign-in and handshake events. Some steps wait on logged events with
 * WaitUntil before going on, because replies and retries arrive asynchronously. The VISDCP1000
 * model is checked to send only plain microphone telegrams, with none of the NFC, login or voting
 * calls going out.
 */
using Telmelor.Library.Models;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorLibrary
{
    public class SessionTests
    {
        [Fact]
        public void Nfc_ModeAndLogin_GoOut_CardEventsComeIn()
        {
            // The logout option is switched on so that LogoutMicrophone sends its 21 telegram.
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D, ("Integration:SupportTelegramLogoutMicrophone", "true"));
            var nfc = link.Device.Events.Nfc;
            nfc.RequestNFCLogin += (_, e) => link.Log($"card {e.Microphone} {e.NFC}");
            nfc.RequestNFCReRead += (_, e) => link.Log($"re-read {e.MicrophoneId}");
            nfc.RequestNFCEjected += (_, e) => link.Log($"ejected {e.MicrophoneId}");

            link.Device.EnableNFCMode();
            link.Device.LoginMicrophone(7);
            link.Device.LogoutMicrophone(7);
            link.Device.DisableNFCMode();
            // The card number is logged in hex, so the card event shows 12345678; incoming 19 and
            // 21 reuse the outgoing login and logout codes for re-read and ejected.
            link.Unit.SendNfcCard(7, 0x12345678);
            link.Unit.SendTelegram(0x19, 0x00, 7);
            link.Unit.SendTelegram(0x21, 0x00, 7);

            // NFC mode is 00 07 with 01 for on and 00 for off, which brackets the login (19) and
            // logout (21) of microphone 7.
            link.ExpectTelegrams("00 07 01", "19 00 07", "21 00 07", "00 07 00");
            link.ExpectEvents("card 7 12345678", "re-read 7", "ejected 7");
        }

        [Fact]
        public void NfcReRead_FromAbove255_KeepsTheWholeId()
        {
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D);
            link.Device.Events.Nfc.RequestNFCReRead += (_, e) => link.Log($"re-read {e.MicrophoneId}");

            // 300 is sent with its upper bits folded into the sub-command, so the event must still
            // report 300 and not just the low byte 2C.
            link.Unit.SendTelegram(0x19, 0x00, 300);

            link.ExpectEvents("re-read 300");
        }

        [Fact]
        public void SignInCallsAbove255_CarryTheUpperBitsAboveTheSubCommand()
        {
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D);

            link.Device.StartSuplementaryCheckIn(300);
            link.Device.ProhibitSignIn(300);
            link.Device.PermitSignIn(300);

            // Supplementary check-in is 03 05, prohibit 0C 06 and permit 0C 07; each gains the
            // 0x10 flag for 300.
            link.ExpectTelegrams("03 15 2C", "0C 16 2C", "0C 17 2C");
        }

        [Fact]
        public void DisconnectWithLogouts_AHandshakeInBetween_StillLogsAllOutThenTurnsNfcOff()
        {
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D);
            link.Device.Events.Device.DeviceDisconnected += (_, _) => link.Log("disconnected");
            // Counting what the unit has already received lets the order check below skip traffic
            // from before the disconnect.
            var before = link.Unit.Received.Count;

            link.Device.Disconnect(new[] { 4, 5, 6, 7, 8 });
            // The unit sends a handshake while the logouts are going out, and the device answers
            // it with the same 00 0E 00.
            link.Unit.SendTelegram(0x00, 0x0E, 0);

            link.ExpectTelegrams("21 00 04", "21 00 05", "21 00 06", "21 00 07", "21 00 08", "00 07 00");
            CentralUnitLink.WaitUntil(() => link.Events.Contains("disconnected"));
            // The handshake reply went out before NFC off, so it fell inside the sequence.
            var sent = link.Unit.Received.Skip(before).Select(t => $"{t[3]:X2} {t[4]:X2} {t[5]:X2}").ToList();
            // The reply's index must be between 0 and the NFC-off index, so it exists and was sent
            // before NFC was turned off.
            Assert.InRange(sent.IndexOf("00 0E 00"), 0, sent.IndexOf("00 07 00"));
        }

        [Fact]
        public void Voting_ModeEnableResultsWithdraw_PerMicrophoneAcknowledged_VoteKeysRaiseResults()
        {
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D);
            var voting = link.Device.Events.Voting;
            voting.VoteEnabled += (_, e) => link.Log($"enabled {e.MicrophoneID}");
            voting.VoteDisabled += (_, e) => link.Log($"disabled {e.MicrophoneID}");
            voting.VoteResult += (_, e) => link.Log($"vote {e.MicrophoneID} {e.VoteResult}");

            // Election is sent as mode 01, and EnableVotes then sends 02 02 00.
            link.Device.SetVoteMode(VoteMode.Election);
            link.Device.EnableVotes();
            link.ExpectTelegrams("02 00 01", "02 02 00");

            // Each enable or disable is waited for until the unit acknowledges it and the event
            // fires, so the next request does not overlap a pending one.
            link.Device.EnableVoteOnMicrophones(new[] { 3 });
            CentralUnitLink.WaitUntil(() => link.Events.Contains("enabled 3"));
            link.Device.EnableVoteOnMicrophones(new[] { 300 });
            CentralUnitLink.WaitUntil(() => link.Events.Contains("enabled 300"));
            link.Device.DisableVoteOnMicrophones(new[] { 3 });
            CentralUnitLink.WaitUntil(() => link.Events.Contains("disabled 3"));
            // Vote key sub-command 01 reports Yes and 03 reports No, each for the microphone id
            // given.
            link.Unit.SendTelegram(0x12, 0x01, 5);
            link.Unit.SendTelegram(0x12, 0x03, 300);
            link.Device.VotingResults();
            link.Device.WithdrawVoteIntoMeeting();

            CentralUnitLink.WaitUntil(() => link.Events.Contains("vote 300 No") && link.Unit.HasReceived(0x02, 0x01, 0x00));
            // A request not yet acknowledged is repeated every 300 ms, so a slow machine may see it twice.
            Assert.Equal(new[] { "enabled 3", "enabled 300", "disabled 3", "vote 5 Yes", "vote 300 No" }, link.Events.Distinct());
            var sent = link.Telegrams();
            Assert.Equal(new[] { "02 00 01", "02 02 00", "0C 05 03", "0C 15 2C", "0C 04 03", "02 07 00", "02 01 00" }, sent.Distinct());
            // All acknowledged, so the retry loops have stopped.
            Thread.Sleep(400);
            Assert.Equal(sent, link.Telegrams());
        }

        [Fact]
        public void Visdcp1000_SendsNoNfcLoginOrVotingTelegrams()
        {
            // Only the final TurnMicrophoneOff (11 01 03) goes out for this model; the NFC, login
            // and voting calls send nothing.
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP1000);

            link.Device.EnableNFCMode();
            link.Device.LoginMicrophone(3);
            link.Device.SetVoteMode(VoteMode.Vote);
            link.Device.EnableVotes();
            link.Device.EnableVoteOnMicrophones(new[] { 3 });
            link.Device.TurnMicrophoneOff(3);

            link.ExpectTelegrams("11 01 03");
        }

        [Fact]
        public async Task SignInCheck_AndTheOtherPublicCalls_SendTheirTelegrams()
        {
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000D);
            link.Device.Events.Signin.SignInResponse += (_, e) => link.Log($"signed in {e.MicrophoneID}");
            link.Device.Events.ControlUnit.HandShakeReveice += (_, _) => link.Log("handshake");
            link.Device.Events.Device.DeviceDisconnected += (_, e) => link.Log("disconnected");

            await link.Device.SendInitialConfiguration();
            link.ExpectTelegrams("00 03 00");
            // The handshake event shows the unit answered the initial configuration before the
            // rest of the test marks a new starting point.
            CentralUnitLink.WaitUntil(() => link.Events.Contains("handshake"));

            link.Mark();
            link.Device.StartCheckSignIn(12);
            link.Device.StartSuplementaryCheckIn(9);
            link.Device.EndCheckSignIn();
            link.Device.ProhibitSignIn(4);
            link.Device.PermitSignIn(4);
            link.Device.IcIsRequired();
            link.Device.IcIsNotRequired();
            link.Device.TurnAllMicrophonesOff();
            link.Device.TurnAllDelgateMicrophoneOff();
            link.Device.MicrophoneQueued(8);
            link.Device.EnableVotesWithMode(VoteMode.Election);
            link.Device.EnableVote(300);
            link.Device.DisableVote(9);
            // The unit's 03 03 reply for microphone 9 is what raises the sign-in response event.
            link.Unit.SendTelegram(0x03, 0x03, 9);
            // EnableVotesWithMode sends both the mode and the enable, EnableVote(300) uses 0C 15
            // 2C, and IC required/not required are 17 04 and 17 03 with AA as the third byte.
            link.ExpectTelegrams("03 02 0C", "03 05 09", "03 01 00", "0C 06 04", "0C 07 04", "17 04 AA", "17 03 AA",
                "11 F1 FF", "11 FB FF", "11 0E 08", "02 00 01", "02 02 00", "0C 15 2C", "0C 04 09");
            CentralUnitLink.WaitUntil(() => link.Events.Contains("signed in 9"));

            // Logs the microphones out, turns NFC off, then closes the link. Started right after
            // the unit's periodic handshake, so no handshake reply falls in between.
            link.Mark();
            CentralUnitLink.WaitUntil(() => link.Events.Contains("handshake"));
            link.Device.Disconnect(new[] { 4, 5 });
            link.ExpectTelegrams("21 00 04", "21 00 05", "00 07 00");
            CentralUnitLink.WaitUntil(() => link.Events.Contains("disconnected"));
        }
    }
}

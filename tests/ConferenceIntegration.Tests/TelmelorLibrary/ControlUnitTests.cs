/*
 * Checks the control unit's audio, configuration and status handling through a CentralUnitLink,
 * which joins the Device to the Unit it talks to and records the telegrams sent and the lines
 * logged. ExpectTelegrams and ExpectEvents compare those records, in order, with the lists given.
 * Each setter sends telegrams, and the unit's echo raises the matching event, which the test logs
 * as a short text line so whole sequences compare as strings. Mark starts a new window for the
 * checks. Queries such as GetCurrentConfiguration, GetOnlineStatus and GetWirelesData are checked
 * by the events they cause.
 */
using Microsoft.Extensions.DependencyInjection;
using Telmelor.Library.Models;
using Telmelor.Library.Online.Interface;
using Telmelor.Library.Receiver.Parser.Struct;
using Telmelor.Library.WirelessDiagnosticsData.Interface;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorLibrary
{
    public class ControlUnitTests
    {
        /// <summary>
        /// Turns each audio event into a text line in the link's log; tests call it before any
        /// setter so no echo is missed.
        /// </summary>
        private static void LogAudio(CentralUnitLink link)
        {
            var audio = link.Device.Events.Audio;
            audio.VolumeLineIn += (_, e) => link.Log($"line in {e.Volume}");
            audio.VolumeLineOut += (_, e) => link.Log($"line out {e.Volume}");
            audio.UnitVolumeLineOut += (_, e) => link.Log($"unit line out {e.Volume}");
            audio.Alt += (_, e) => link.Log($"alt {e.AltLevel}");
            audio.Bass += (_, e) => link.Log($"bass {e.BassLevel}");
            audio.EqualizerVoicePreset += (_, e) => link.Log($"preset {e.Preset}");
            audio.EqualizerGain += (_, e) => link.Log($"eq {e.EqualizerFrequency} {e.Gain}");
            audio.DspChannelConfiguration += (_, e) => link.Log($"dsp {e.Channel} {e.Configuration}");
            audio.DelegateSpeakersStatus += (_, e) => link.Log($"speakers {e.Status}");
        }

        [Fact]
        public void AudioSettings_GoOut_AndTheUnitsEchoesRaiseTheirEvents()
        {
            using var link = new CentralUnitLink();
            LogAudio(link);

            link.Device.SetVolumeLineIn(-12);
            link.Device.SetVolumeLineOut(-20);
            link.Device.SetUnitVolumeLineOut(-5);
            link.Device.SetAlt(-3);
            link.Device.SetBass(15);
            link.Device.SetEqualizerGain(EqualizerFrequency.EQ1000Hz, -5);
            link.Device.SetEquailizerPreset(EqualizerVoicePresets.Rock);
            link.Device.SetDspCofigration(DspChannel.Channel1, DspChannelConfiguration.ANC_ON);
            link.Device.SetDspCofigration(DspChannel.Channel2, DspChannelConfiguration.AGC_OFF);
            link.Device.TurnOnDelegateSpeakers();
            link.Device.TurnOffDelegatSpeakers();

            // One telegram per call, eleven in call order.
            link.ExpectTelegrams("01 11 0C", "01 41 14", "01 F1 05", "01 21 09", "01 31 18", "01 B1 0F", "01 71 03",
                "01 61 03", "01 01 02", "00 0D 01", "00 0D 00");
            // Each echo raises its event in the same order as the calls.
            link.ExpectEvents("line in -12", "line out -20", "unit line out -5", "alt -3", "bass 12", "eq EQ1000Hz -5",
                "preset Rock", "dsp Channel1 ANC_ON", "dsp Channel2 AGC_OFF", "speakers On", "speakers Off");
        }

        [Fact]
        public void Configuration_IsSet_AndReadBackAsEvents()
        {
            using var link = new CentralUnitLink();
            LogAudio(link);
            // Control-unit events are logged next to the audio ones, so both appear in one
            // sequence.
            var unit = link.Device.Events.ControlUnit;
            unit.ConferenceMode += (_, e) => link.Log($"mode {e.Mode}");
            unit.SpeakersAmount += (_, e) => link.Log($"speakers {e.Amount}");
            unit.ControlUnitLanguage += (_, e) => link.Log($"language {e.Language}");
            unit.ShowMicrophoneFirmwareCompleted += (_, _) => link.Log("firmware shown");
            unit.HideMicrophoneFirmwareCompleted += (_, _) => link.Log("firmware hidden");

            link.Device.SetConferenceModeSpeakers(ConferenceMode.Voice, Speakers.Speaker4);
            link.Device.SetControlUnitLanguage(ControlUnitLanguage.Chinese);
            link.Device.SetVolumeLineIn(-7);
            link.Device.SetEqualizerGain(EqualizerFrequency.EQ215Hz, 6);
            link.Device.ShowFirmwareOnMicrohone();
            link.Device.HideFirmwareOnMicrohone();
            link.Device.StartRecording();
            link.Device.StopRecording();

            // The eight calls above send these ten telegrams, in order.
            link.ExpectTelegrams("01 00 22", "0D 0F 00", "01 11 07", "01 91 1A", "00 0B 01", "00 0B 01", "00 0B 01", "00 0B 00",
                "28 01 01", "28 00 01");
            // The single conference-mode call raises both a mode line and a speakers line, and
            // three firmware-shown lines come before the hidden one.
            link.ExpectEvents("mode Voice", "speakers Speaker4", "language Chinese", "line in -7", "eq EQ215Hz 6",
                "firmware shown", "firmware shown", "firmware shown", "firmware hidden");

            // Mark makes the following checks look only at what comes after it.
            link.Mark();
            link.Device.GetCurrentConfiguration();

            // The read-back reports every setting: those set above keep their values, the rest
            // come back as the unit reports them, and all seven equalizer bands are listed.
            link.ExpectEvents("mode Voice", "speakers Speaker4", "language Chinese", "line in -7", "line out -12",
                "unit line out -5", "alt 0", "bass 0", "preset Popular", "eq EQ100Hz 0", "eq EQ215Hz 6", "eq EQ400Hz 0",
                "eq EQ1000Hz 0", "eq EQ2200Hz 0", "eq EQ5000Hz 0", "eq EQ11500Hz 0");
            // Reading the configuration sends a single request.
            link.ExpectTelegrams("05 00 03");
        }

        [Fact]
        public void TwentySpeakers_SendTheirOwnCode()
        {
            using var link = new CentralUnitLink();
            link.Device.Events.ControlUnit.SpeakersAmount += (_, e) => link.Log($"speakers {e.Amount}");

            link.Device.SetConferenceModeSpeakers(ConferenceMode.Voice, Speakers.Speaker20);

            // Speaker20 is sent and echoed like the smaller counts, with its own telegram.
            link.ExpectTelegrams("01 00 24");
            link.ExpectEvents("speakers Speaker20");
        }

        [Fact]
        public void OnlineFrame_WithTwoFcDataBytes_IsReportedWhole()
        {
            using var link = new CentralUnitLink();
            // Twelve microphones in two runs of six are set online before the query.
            var online = new[] { 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 16 };
            foreach (var microphone in online)
                link.Unit.SetOnline(microphone);
            link.Device.Events.ControlUnit.OnlineStatus += (_, e) => link.Log("online " + string.Join(",", e.OnlineStatuses.Where(s => s.Status == OnlineStatus.Online).Select(s => s.MicrophoneID)));

            link.Services.GetRequiredService<ITelmelorOnlineStatus>().GetOnlineStatus();

            // All twelve come in one event, followed by a second event with none online.
            link.ExpectEvents("online " + string.Join(",", online), "online ");
        }

        [Fact]
        public void OnlineBatteryAndSignal_ComeBackForTheOnlineMicrophones()
        {
            // With this model the online status covers 256 microphones, reported as two events of
            // 1..128 and 129..256.
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000W);
            link.Unit.SetOnline(3, battery: 0xE0, signal: 0x20);
            link.Unit.SetOnline(20, battery: 0xA0, signal: 0x30);
            var unit = link.Device.Events.ControlUnit;
            unit.OnlineStatus += (_, e) => link.Log("online " + string.Join(",", e.OnlineStatuses.Where(s => s.Status == OnlineStatus.Online).Select(s => s.MicrophoneID)) + $" of {e.OnlineStatuses.First().MicrophoneID}..{e.OnlineStatuses.Last().MicrophoneID}");
            // Only entries with a level or signal bars above zero are logged, so the lines list
            // just the microphones set online.
            unit.BatteryStatus += (_, e) => link.Log("battery " + string.Join(",", e.BatteryStatuses.Where(s => s.Level > 0).Select(s => $"{s.MicrophoneID}:{s.Level}")));
            unit.SignalStrength += (_, e) => link.Log("signal " + string.Join(",", e.SignalStrengths.Where(s => s.SignalBars > 0).Select(s => $"{s.MicrophoneID}:{s.SignalStrength}")));

            link.Services.GetRequiredService<ITelmelorOnlineStatus>().GetOnlineStatus();
            link.ExpectEvents("online 3,20 of 1..128", "online  of 129..256");
            // Wireless data is requested separately, after the online query.
            link.Services.GetRequiredService<ITelmelorWirelessDiagnosticsData>().GetWirelesData();

            link.ExpectTelegrams("2A 00 01", "2A 00 81", "2B 00 01", "2B 00 11");
            // The earlier online lines appear again, so a check covers everything logged since the
            // link was made, not just what came after the last check.
            link.ExpectEvents("online 3,20 of 1..128", "online  of 129..256",
                "battery 3:100", "signal 3:Excellent", "battery 20:27", "signal 20:Good");
        }
    }
}

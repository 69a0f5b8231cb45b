/*
 * Checks the central-unit connection through CentralUnitLink. The start-up telegrams are sent in a
 * fixed order, and the clock fields are filled from local time. A disconnect raises disconnecting
 * and then disconnected events. A link dropped by the unit is reconnected with the whole start-up
 * repeated, unless the app disconnected in the meantime. Packet trace events are raised only when
 * Global:Debug is true.
 */
using Telmelor.Library.Models;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorLibrary
{
    public class ConnectionTests
    {
        [Fact]
        public void Connect_HandshakesToReady_SetsTheClock_AndDisconnects()
        {
            using var link = new CentralUnitLink();
            var now = DateTime.Now;
            // Only group and subgroup bytes are compared, and "00 0E" replies to the unit's
            // handshake are dropped, leaving the app's own start-up order.
            var startup = link.Unit.Received.Select(t => $"{t[3]:X2} {t[4]:X2}").Where(t => t != "00 0E").ToList();
            Assert.Equal(new[] { "00 03", "0E 01", "0E 11", "0E 21", "0E 41", "0E 51", "0E 61", "11 FA" }, startup);
            Assert.True(link.Unit.HasReceived(0x00, 0x0E, 0x00), "the unit's handshake is answered");
            // The year is sent as its offset from 2016 in one byte; month and day are sent as they
            // are.
            Assert.True(link.Unit.HasReceived(0x0E, 0x01, (byte)(now.Year - 2016)));
            Assert.True(link.Unit.HasReceived(0x0E, 0x11, (byte)now.Month));
            Assert.True(link.Unit.HasReceived(0x0E, 0x21, (byte)now.Day));

            link.Device.Events.Device.DeviceDisconnecting += (_, e) => link.Log($"disconnecting {e.State}");
            link.Device.Events.Device.DeviceDisconnected += (_, e) => link.Log($"disconnected {e.State}");
            // Handlers are attached after the link was built, so only this disconnect's events are
            // recorded.
            link.Device.Disconnect();
            link.ExpectEvents("disconnecting Disconnecting", "disconnected Disconnected");
        }

        [Fact]
        public void UnitDropsTheLink_DeviceReconnects_AndIsReadyAgain()
        {
            using var link = new CentralUnitLink();
            link.Device.Events.Device.DeviceDisconnected += (_, e) => link.Log($"disconnected {e.State}");
            link.Device.Events.Device.DeviceConnected += (_, e) => link.Log($"connected {e.Ip}");

            link.Unit.DropLink();

            link.ExpectEvents("disconnected Disconnected");
            // 12 s allows for the 5 s pause before a reconnect plus a new start-up.
            CentralUnitLink.WaitUntil(() => link.Events.Contains("ready"), 12000);
            Assert.Equal(new[] { "disconnected Disconnected", "connected 127.0.0.1", "ready" }, link.Events);
            // The unit saw a second connection, and the first start-up telegram went out again on
            // it.
            Assert.Equal(2, link.Unit.Connections);
            Assert.Equal(2, link.Unit.Received.Count(t => t[3] == 0x00 && t[4] == 0x03));
        }

        [Fact]
        public void DisconnectWhileWaitingToReconnect_StaysDisconnected()
        {
            using var link = new CentralUnitLink();
            link.Device.Events.Device.DeviceDisconnected += (_, e) => link.Log($"disconnected {e.State}");

            link.Unit.DropLink();
            link.ExpectEvents("disconnected Disconnected");
            link.Device.Disconnect();

            Thread.Sleep(6000); // past the 5 s pause before a reconnect
            // Still one connection: a disconnect during the reconnect pause cancels the pending
            // reconnect.
            Assert.Equal(1, link.Unit.Connections);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GlobalDebug_TracesEveryPacketBothWays_OnlyWhenSet(bool debug)
        {
            // The setting reaches the library through the in-memory configuration that
            // CentralUnitLink builds.
            using var link = new CentralUnitLink(ControlUnitModel.VISDCP2000W, ("Global:Debug", debug.ToString()));
            link.Device.Events.Common.AppToDevicePacket += (_, e) => link.Log($"app->unit {BitConverter.ToString(e.Data)}");
            link.Device.Events.Common.DeviceToAppPacket += (_, e) => link.Log($"unit->app {BitConverter.ToString(e.Data)}");
            link.Device.Events.Microphone.RequestVoice += (_, e) => link.Log($"voice {e.MicrophoneID}");

            link.Device.TurnMicrophoneOff(5);
            // A telegram from the unit that the library reports as a RequestVoice for microphone
            // 6.
            link.Unit.SendTelegram(0x11, 0x02, 6);

            CentralUnitLink.WaitUntil(() => link.Events.Contains("voice 6") && link.Unit.HasReceived(0x11, 0x01, 0x05));
            var events = link.Events;
            // The exact outgoing bytes for TurnMicrophoneOff(5); they are traced only with debug
            // on.
            Assert.Equal(debug, events.Contains("app->unit 00-06-00-11-01-05-FC-FC"));
            Assert.Equal(debug, events.Any(e => e.StartsWith("unit->app") && e.Contains("FE-11-02-06-FC")));
            // With debug off, the voice event is the only entry logged.
            if (!debug)
                Assert.Equal(new[] { "voice 6" }, events);
        }
    }
}

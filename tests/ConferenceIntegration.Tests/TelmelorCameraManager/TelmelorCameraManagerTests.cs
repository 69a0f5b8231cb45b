/*
 * Drives TelmelorCameraManager against one local camera reached under two addresses, checking when
 * the cameras are contacted, when ManagerReady fires and which requests each address-based call
 * sends. AddCameras alone contacts nothing unless forceHome is set. Each ControlUnitReconnect
 * homes every added camera, and ManagerReady fires once, after all of them have connected.
 */
using StandIns;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorCameraManager
{
    // Two addresses of the one loopback stand-in ("127.0.0.1" and "localhost") stand for two cameras.
    public class TelmelorCameraManagerTests
    {
        [Fact]
        public async Task AddedCameras_ConnectOnReconnect_ManagerReadyOnceAllConnected_ThenDrivenByAddress()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret");
            camera.Start();
            var manager = new Telmelor.Camera.Manager.TelmelorCameraManager(true) { Username = "admin", Password = "secret", Port = camera.Port };
            var homesAtReady = new List<int>();
            object? readySender = null;
            // Records who raised ready and how many homes had been sent by then.
            manager.Events.ManagerReady += (sender, _) => { readySender = sender; homesAtReady.Add(camera.Requests.Count(r => r.Operation == "GotoHomePosition")); };

            await manager.AddCameras(new[] { "127.0.0.1", "localhost" });
            // AddCameras without forceHome sends no request.
            Assert.Empty(camera.Requests);
            await manager.ControlUnitReconnect();
            await manager.ControlUnitReconnect();
            // Two reconnects over two addresses send four homes, but ready fires once, when the
            // first two had been sent.
            Assert.Equal(new[] { 2 }, homesAtReady);
            Assert.Same(manager, readySender);

            await manager.MoveLeft("localhost");
            await manager.ZoomIn("localhost");
            // FocusIn sends no request, and neither does MoveLeft to an address that was never
            // added.
            await manager.FocusIn("localhost");
            await manager.MoveLeft("127.0.0.9");
            await manager.ZoomStop("localhost");
            // SetPosition and CallPosition are not awaited, so the test waits up to ten seconds
            // for each of their requests.
            manager.SetPosition("localhost", 3);
            Assert.True(SpinWait.SpinUntil(() => camera.Presets.Count == 1, TimeSpan.FromSeconds(10)));
            manager.CallPosition("localhost", 3);
            Assert.True(SpinWait.SpinUntil(() => camera.Requests.Any(r => r.Operation == "GotoPreset"), TimeSpan.FromSeconds(10)));

            Assert.Equal(new[] { "GotoHomePosition", "GotoHomePosition", "GotoHomePosition", "GotoHomePosition", "ContinuousMove", "ContinuousMove", "Stop", "SetPreset", "GotoPreset" },
                camera.Requests.Select(r => r.Operation));
            // The pan move and the zoom move each go at speed 0.8.
            Assert.Equal(new[] { (-0.8f, 0f), (0f, 0.8f) }, camera.Moves.Select(m => (m.Pan, m.Zoom)));
            Assert.Equal("3", camera.Presets.Single().Token);
            Assert.All(camera.Requests, r => Assert.Equal(("admin", "secret"), (r.Username, r.Password)));
        }

        [Fact]
        public async Task CameraThatRefusesThePassword_NeverMakesTheManagerReady()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret");
            camera.Start();
            var manager = new Telmelor.Camera.Manager.TelmelorCameraManager(true) { Username = "admin", Password = "wrong", Port = camera.Port };
            var ready = 0;
            manager.Events.ManagerReady += (_, _) => ready++;

            // forceHome sends a home at once; the camera refuses it, so nothing more is sent and
            // ready never fires.
            await manager.AddCameras(new[] { "127.0.0.1" }, forceHome: true);

            Assert.Equal("GotoHomePosition", camera.Requests.Single().Operation);
            Assert.Equal(0, ready);
        }
    }
}

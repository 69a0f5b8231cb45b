/*
 * Drives the ONVIF PTZ and management components against a local camera object that records every
 * SOAP request, move, stop and preset, while LogCapture keeps the components' log entries. Each
 * component comes from Create, which builds its own service provider but shares the test's log
 * capture, so log checks see everything in one test. The PTZ test checks the exact speeds,
 * timeouts and order of operations sent. The management tests check the four network queries Init
 * makes, the values it logs and whether it raises ComponentConnected. Refused credentials are
 * covered for both: a PTZ call logs the camera's fault, and Init stops after its first query.
 */
using System.ServiceModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using StandIns;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Enums;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;
using Telmelor.CameraLibraryOnvif.Extensions;
using Telmelor.CameraLibraryOnvif.Interface;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorCameraLibraryOnvif
{
    // The components are built as the program does: AddLogging + AddTelmelorCameraOnvif, then
    // ITelmelorCameraOnvif.CreateComponnet with the stand-in's free port.
    public class TelmelorCameraOnvifTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class per test, so each test starts with an empty
        /// capture.
        /// </summary>
        private readonly LogCapture _log = new();

        private T Create<T>(OnvifCameraStandIn camera, string password) where T : BaseComponent
        {
            var provider = new ServiceCollection().AddLogging(builder => builder.AddProvider(_log)).AddTelmelorCameraOnvif().BuildServiceProvider();
            return provider.GetRequiredService<ITelmelorCameraOnvif>().CreateComponnet<T>("admin", password, "127.0.0.1", camera.Port);
        }

        // Starts the camera, runs the management component's Init and gives the type it reported
        // connected, null when it reported none.
        private async Task<ComponentType?> InitManagement(OnvifCameraStandIn camera, string password)
        {
            // Start is called here, so callers pass a camera that is not yet started.
            camera.Start();
            await using var management = Create<VisManagementComponent>(camera, password);
            ComponentType? connected = null;
            // Subscribed before Init so a connection reported during Init is seen; if several are
            // reported, the last type wins.
            management.Events.ComponentConnected += (_, e) => connected = e.ComponentType;
            await management.Init();
            return connected;
        }

        [Fact]
        public async Task ManualPtz_MovesStopsHomesZooms_SetsCallsAndListsPresets()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret");
            camera.Start();
            await using var ptz = Create<VisPTZComponent>(camera, "secret");
            var onPosition = new TaskCompletionSource<CameraPositionChangedArgs>();
            // Only an OnPosition report completes the task; other states are ignored, and
            // TrySetResult makes repeated reports harmless.
            ptz.Events.CameraPositionChanged += (_, e) => { if (e.PositionStatus == CameraPosition.OnPosition) onPosition.TrySetResult(e); };

            // Every direction, zoom, stop and home is sent once; MoveHome brings the position back
            // to the origin.
            await ptz.MoveLeft(); await ptz.MoveRight(); await ptz.MoveUp(); await ptz.MoveDown();
            await ptz.MoveUpLeft(); await ptz.MoveUpRight(); await ptz.MoveDownLeft(); await ptz.MoveDownRight();
            await ptz.ZoomIn(); await ptz.ZoomOut();
            await ptz.MoveStop(); await ptz.ZoomStop();
            await ptz.MoveHome();
            Assert.Equal((0f, 0f, 0f), camera.Position);

            await ptz.MoveUpRight();
            // A 300 ms move leaves a pan and tilt above 0.1 to store in the preset.
            await Task.Delay(300);
            await ptz.MoveStop();
            var stored = camera.Position;
            // SetPosition is not awaited, so the test waits up to ten seconds for the preset to
            // appear.
            ptz.SetPosition(5);
            Assert.True(SpinWait.SpinUntil(() => camera.Presets.Count == 1, TimeSpan.FromSeconds(10)));
            await ptz.MoveHome();
            // CallPosition is not awaited either; the OnPosition event shows the camera went back
            // to preset 5.
            ptz.CallPosition(5);
            var reached = await onPosition.Task.WaitAsync(TimeSpan.FromSeconds(10));
            var presets = (await ptz.GetAvailablePresents()).ToList();

            Assert.True(stored.Pan > 0.1 && stored.Tilt > 0.1);
            // Preset 5 is stored with token and name "5" and the position held when SetPosition
            // was called.
            Assert.Equal(("5", "5", stored.Pan, stored.Tilt, stored.Zoom), (camera.Presets[0].Token, camera.Presets[0].Name, camera.Presets[0].Pan, camera.Presets[0].Tilt, camera.Presets[0].Zoom));
            Assert.Equal(("127.0.0.1", 5), (reached.CameraIp, reached.Position));
            Assert.Equal(stored, camera.Position);
            // GetAvailablePresents returns the same preset in the ONVIF types, with x and y for
            // pan and tilt.
            Assert.Equal(("5", "5", stored.Pan, stored.Tilt), (presets.Single().token, presets.Single().Name, presets.Single().PTZPosition.PanTilt.x, presets.Single().PTZPosition.PanTilt.y));

            var m = 0.8f;
            // Each move is sent at speed 0.8 on its axes: eight pan-tilt directions, zoom in and
            // out, then the second up-right move, eleven in all.
            Assert.Equal(new (float, float, float)[] { (-m, 0, 0), (m, 0, 0), (0, m, 0), (0, -m, 0), (-m, m, 0), (m, m, 0), (-m, -m, 0), (m, -m, 0), (0, 0, m), (0, 0, -m), (m, m, 0) },
                camera.Moves.Select(move => (move.Pan, move.Tilt, move.Zoom)));
            // Every move carries a one-minute timeout.
            Assert.All(camera.Moves, move => Assert.Equal(TimeSpan.FromMinutes(1), move.Timeout));
            // MoveStop, ZoomStop and the second MoveStop each stop both pan-tilt and zoom, giving
            // three stops.
            Assert.Equal(3, camera.Stops.Count(stop => stop.PanTilt && stop.Zoom));
            // Leaving out moves and stops, operations come in call order, ending with the
            // GetPresets sent by GetAvailablePresents.
            Assert.Equal(new[] { "GotoHomePosition", "SetPreset", "GotoHomePosition", "GotoPreset", "GetPresets" },
                camera.Requests.Select(r => r.Operation).Where(op => op is not ("ContinuousMove" or "Stop")));
            Assert.All(camera.Requests, r => Assert.Equal(("admin", "secret"), (r.Username, r.Password)));
            Assert.DoesNotContain(_log.Entries, e => e.Level >= LogLevel.Error);
        }

        [Fact]
        public async Task ManagementInit_ReadsAndLogsTheCameraInformation_ThenReportsConnected()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret") { Hostname = "hall-camera" };

            // Init reports the management type after its four queries, sent in this order.
            Assert.Equal(ComponentType.Management, await InitManagement(camera, "secret"));
            Assert.Equal(new[] { "GetDNS", "GetHostname", "GetNetworkInterfaces", "GetNetworkProtocols" }, camera.Requests.Select(r => r.Operation));
            var log = string.Join("\n", _log.Entries.Select(e => e.Message));
            // The DNS, hostname, interface and protocol results are logged in these forms; the
            // HTTP port is the camera's own.
            Assert.Contains("result GetDNSAsync -> Type: IPv4, IPv4: 127.0.0.1, IPv6: ", log);
            Assert.Contains("result GetHostnameAsync -> hall-camera", log);
            Assert.Contains("Name: eth0, HwAddress 02:00:00:00:00:01, MTU: 1500, Speed: 100, AutoNegotiation: True, Duplex: Full, InterfaceType: 6", log);
            Assert.Contains($"Name: HTTP, Enabled: True, Ports: {camera.Port};Name: RTSP, Enabled: False, Ports: 554", log);
            Assert.DoesNotContain(_log.Entries, e => e.Level >= LogLevel.Error);
        }

        [Fact]
        public async Task ManagementInit_OnACameraTakingItsDnsFromDhcp_StillReportsConnected()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret") { DnsFromDhcp = true };

            Assert.Equal(ComponentType.Management, await InitManagement(camera, "secret"));
            // With DNS from DHCP the DNS result logs as empty, yet Init goes on, logs no error and
            // still reports connected.
            Assert.Contains(_log.Entries, e => e.Message.EndsWith("result GetDNSAsync -> "));
            Assert.DoesNotContain(_log.Entries, e => e.Level >= LogLevel.Error);
        }

        [Fact]
        public async Task RefusedCall_IsLoggedWithTheCamerasFault()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret");
            camera.Start();
            await using var ptz = Create<VisPTZComponent>(camera, "wrong");

            // The wrong password makes the camera refuse the call.
            await ptz.MoveLeft();

            // Exactly one error is logged; it names the operation and holds the FaultException
            // text the camera returned.
            var error = Assert.Single(_log.Entries, e => e.Level == LogLevel.Error);
            Assert.Contains("-> MoveLeft", error.Message);
            Assert.Equal("Sender not authorized", Assert.IsAssignableFrom<FaultException>(error.Exception).Message);
            Assert.Equal(("admin", "wrong"), (camera.Requests.Single().Username, camera.Requests.Single().Password));
        }

        [Fact]
        public async Task ManagementInit_OnARefusedPassword_DoesNotReportConnected()
        {
            using var camera = new OnvifCameraStandIn(0, "admin", "secret");

            // Init stops after the refused GetDNS: nothing else is sent and ComponentConnected is
            // not raised.
            Assert.Null(await InitManagement(camera, "wrong"));
            Assert.Equal("GetDNS", camera.Requests.Single().Operation);
        }
    }
}

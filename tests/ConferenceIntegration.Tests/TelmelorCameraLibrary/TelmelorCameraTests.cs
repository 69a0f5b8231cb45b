/*
 * Drives TelmelorCamera against CgiCameraStandIn on a free local port and records every request it
 * receives. The first test sends each PTZ call in turn and compares the paths the server saw,
 * showing how out-of-range speeds are clamped and which defaults apply. It also checks that every
 * request carries the given credentials. The other tests show that preset numbers outside 0 to 254
 * are refused before any request, and that a refused request surfaces the reply body as the
 * exception message.
 */
using StandIns;
using TelmelorCameraLibrary;
using Xunit;

namespace ConferenceIntegration.Tests.TelmelorCameraLibrary
{
    // TelmelorCamera reads appsettings.json (section Settings) from the working directory: the
    // test output holds this folder's appsettings.json, which names the CGI endpoints.
    public class TelmelorCameraTests
    {
        /// <summary>
        /// SpinUntil returns false on timeout instead of throwing, so a short count shows up as a
        /// failed equality check later.
        /// </summary>
        private static void WaitForRequests(CgiCameraStandIn camera, int count)
        {
            SpinWait.SpinUntil(() => camera.Received.Count >= count, TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task EachPtzOperation_SendsItsEndpoint_WithParametersAndCredentials_ToTheGivenPort()
        {
            using var camera = new CgiCameraStandIn(0, "admin", "secret");
            camera.Start();
            // The port is passed explicitly; the endpoint paths come from appsettings.json.
            var ptz = new TelmelorCamera("127.0.0.1", camera.Port, "admin", "secret");

            await ptz.MoveLeft(99, 0);   // clamped to 24 and 1
            await ptz.MoveRight();
            await ptz.MoveUp(5, 30);     // tilt clamped to 20
            await ptz.MoveDown(1, 1);
            await ptz.MoveStop();
            await ptz.MoveHome();
            await ptz.ZoomIn(9);         // clamped to 7
            await ptz.ZoomOut(0);        // clamped to 1
            await ptz.ZoomStop();
            await ptz.FocusIn(3);
            await ptz.FocusOut(8);
            await ptz.FocusStop();
            ptz.SetPosition(3);          // stored before it returns; the recall is sent in the background
            // Thirteen requests means the twelve awaited calls plus the background posset. Waiting
            // here keeps poscall after it in Received.
            WaitForRequests(camera, 13);
            ptz.CallPosition(254);
            WaitForRequests(camera, 14);

            // Omitted arguments default to 10 for pan and tilt and 5 for the stop commands.
            // FocusOut(8) becomes 7 like ZoomIn(9).
            string[] expected =
            {
                "left&24&1", "right&10&10", "up&5&20", "down&1&1", "ptzstop&10&10", "home&10&10",
                "zoomin&7", "zoomout&1", "zoomstop&5", "focusin&3", "focusout&7", "focusstop&5",
                "posset&3", "poscall&254",
            };
            // Order matters: Received must list requests in the order the calls were made.
            Assert.Equal(expected.Select(e => "/cgi-bin/ptzctrl.cgi?ptzcmd&" + e), camera.Received.Select(r => r.PathAndQuery));
            Assert.All(camera.Received, r => Assert.Equal(("admin", "secret"), (r.Username, r.Password)));
        }

        [Fact]
        public void OutOfRangePosition_IsRefused_AndNothingIsSent()
        {
            using var camera = new CgiCameraStandIn();
            camera.Start();
            var ptz = new TelmelorCamera("127.0.0.1", camera.Port, "admin", "secret");

            // 255 and -1 fall just outside 0 to 254, and the check throws before any request, so
            // Received stays empty.
            Assert.Throws<ArgumentOutOfRangeException>(() => ptz.SetPosition(255));
            Assert.Throws<ArgumentOutOfRangeException>(() => ptz.CallPosition(-1));
            Assert.Empty(camera.Received);
        }

        [Fact]
        public async Task RefusedRequest_ThrowsWithTheReplyBody()
        {
            using var camera = new CgiCameraStandIn(0, "admin", "secret");
            camera.Start();
            // Wrong password, so the server answers 401 and the library throws with that reply
            // body.
            var ptz = new TelmelorCamera("127.0.0.1", camera.Port, "admin", "wrong");

            var ex = await Assert.ThrowsAsync<Exception>(() => ptz.MoveLeft());
            Assert.Equal("401 Unauthorized", ex.Message);
            // SetPosition is not awaited. ThrowsAny accepts any exception type, but the message
            // must still be the reply body.
            Assert.Equal("401 Unauthorized", Assert.ThrowsAny<Exception>(() => ptz.SetPosition(3)).Message);
        }
    }
}

/*
 * Checks the overlay client end to end against VMixStandIn: each test starts it, resolves the
 * client and the shared vMixSettings from one provider, points the settings at its port, then
 * asserts on the calls it recorded and the overlay slots it reports.
 */
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using StandIns;
using vMix.Library.Extensions;
using vMix.Library.Interface;
using vMix.Library.Models;
using Xunit;

namespace ConferenceIntegration.Tests.vMixLibrary
{
    // Resolved as the program does (AddLogging + AddvMix); the settings are changed on the shared
    // vMixSettings after the overlay client exists, as the program's SettingService does.
    public class vMixOverlayTests
    {
        private static (IvMixLibraryOverlay, vMixSettings) Create()
        {
            var provider = new ServiceCollection().AddLogging().AddvMix().BuildServiceProvider();
            return (provider.GetRequiredService<IvMixLibraryOverlay>(), provider.GetRequiredService<vMixSettings>());
        }

        [Fact]
        public async Task SetCurrentOverlay_PutsTheInputIntoOverlay1_AtTheConfiguredAddress()
        {
            using var vmix = new VMixStandIn();
            vmix.Start();
            var (overlay, settings) = Create();
            settings.Schema = "http";
            settings.BaseAddress = "127.0.0.1";
            // The settings are changed after the client was built, so these tests pass only
            // because each call reads them anew.
            settings.Port = vmix.Port;

            await overlay.SetCurrentOverlay(3);
            await overlay.SetCurrentOverlay(2);

            // Only overlay 1 moves: input 3 goes in, then input 2 replaces it, so slots 2 to 4
            // stay 0.
            Assert.Equal(new[] { 2, 0, 0, 0 }, vmix.Overlays);
            Assert.Equal(new (string, string?)[] { ("OverlayInput1In", "3"), ("OverlayInput1In", "2") }, vmix.Calls.Select(c => (c.Function, c.Input)));
        }

        [Fact]
        public async Task RefusedOverlay_Throws()
        {
            using var vmix = new VMixStandIn(0, inputs: 4);
            vmix.Start();
            var (overlay, settings) = Create();
            // Schema and address keep their defaults, http and 127.0.0.1.
            settings.Port = vmix.Port;

            // The refused call must surface as HttpRequestException, with every overlay slot left
            // at 0.
            await Assert.ThrowsAsync<HttpRequestException>(() => overlay.SetCurrentOverlay(9));
            Assert.Equal(new[] { 0, 0, 0, 0 }, vmix.Overlays);
        }
    }
}

/*
 * Sends the vMix OverlayInput1In call over HTTP, building the URL from the shared vMixSettings on
 * every call so that changed settings take effect without recreating the client.
 */
using Microsoft.Extensions.Logging;
using vMix.Library.Interface;
using vMix.Library.Models;

namespace vMix.Library
{
    public sealed class vMixLibraryOverlay : IvMixLibraryOverlay
    {
        private readonly ILogger<vMixLibraryOverlay> _logger;
        private readonly vMixSettings _settings;
        private readonly HttpClient _client = new HttpClient();

        public vMixLibraryOverlay(ILogger<vMixLibraryOverlay> logger, vMixSettings settings)
        {
            _logger = logger;
            _settings = settings;
        }

        public async Task SetCurrentOverlay(int overlay)
        {
            // vMix web API: GET /api/?Function=OverlayInput1In&Input=n brings input n into overlay 1.
            var uri = new UriBuilder(_settings.Schema, _settings.BaseAddress, _settings.Port, "api/")
            {
                Query = $"Function=OverlayInput1In&Input={overlay}"
            }.Uri;
            _logger.LogInformation($"vMix -> {uri}");
            using var response = await _client.GetAsync(uri);
            // A non-success status throws HttpRequestException, so callers see a refusal by vMix
            // as well as a connection failure.
            response.EnsureSuccessStatusCode();
        }
    }
}

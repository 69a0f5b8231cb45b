namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Records the central unit's handshakes and packets for diagnostics; it inherits Init from IBaseService.
    /// </summary>
    public interface ITelmelorDiagnosticsService : IBaseService
    {
    }
}

namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Applies and mirrors the central unit's audio settings; it inherits Init from IBaseService.
    /// </summary>
    public interface IAudioService : IBaseService
    {
    }
}

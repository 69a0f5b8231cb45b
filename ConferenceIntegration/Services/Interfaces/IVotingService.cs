namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Carries votes between the session server and the central unit; it inherits Init from IBaseService.
    /// </summary>
    public interface IVotingService : IBaseService
    {
    }
}

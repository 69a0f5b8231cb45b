namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Points the cameras at the current speaker; it inherits Init from IBaseService.
    /// </summary>
    public interface ICameraDiscussService : IBaseService
    {
    }
}

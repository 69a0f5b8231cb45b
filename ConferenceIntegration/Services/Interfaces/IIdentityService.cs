namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Logs users in and out by NFC card; it inherits Init from IBaseService.
    /// </summary>
    public interface IIdentityService : IBaseService
    {
    }
}

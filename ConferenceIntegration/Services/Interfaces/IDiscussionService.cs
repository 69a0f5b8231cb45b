namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Keeps the desk speaker queue and the server discussion list in step; it inherits Init from IBaseService.
    /// </summary>
    public interface IDiscussionService : IBaseService
    {
    }
}

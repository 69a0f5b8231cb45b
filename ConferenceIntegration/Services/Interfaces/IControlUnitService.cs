namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Keeps the central unit's mode, speakers and language; it inherits Init from IBaseService.
    /// </summary>
    public interface IControlUnitService : IBaseService
    {
    }
}

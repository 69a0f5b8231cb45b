namespace ConferenceIntegration.Services.Interfaces
{
    /// <summary>
    /// Sets the microphone LEDs from the speak state; it inherits Init from IBaseService.
    /// </summary>
    public interface ILedIndicatorService : IBaseService
    {
    }
}

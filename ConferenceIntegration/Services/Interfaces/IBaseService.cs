/*
 * Minimal service contract with a single Init method.
 */
namespace ConferenceIntegration.Services.Interfaces
{
    public interface IBaseService
    {
        void Init();
    }
}

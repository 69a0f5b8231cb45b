/*
 * Contract for notifications; each severity has its own method, which takes a title and a message.
 */
namespace ConferenceIntegration.Services.Interfaces
{
    public interface INotificationService
    {
        void Info(string title, string message);
        void Success(string title, string message);
        void Warning(string title, string message);
        void Error(string title, string message);
    }
}

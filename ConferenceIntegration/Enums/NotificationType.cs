/*
 * Notification severity kinds; Error is zero and so is the default value.
 */
namespace ConferenceIntegration.Enums
{
    public enum NotificationType
    {
        Error = 0,
        Info = 1,
        Success = 2,
        Warning = 3
    }
}

/*
 * Direction in which a telegram travels between the application and the external side.
 */
namespace ConferenceIntegration.Enums
{
    public enum TelegramDirection
    {
        AppToExternal = 0,
        ExternalToApp = 1
    }
}

/*
 * A single void call that requests online status; it returns nothing.
 */
namespace Telmelor.Library.Online.Interface
{
    public interface ITelmelorOnlineStatus
    {
        void GetOnlineStatus();
    }
}

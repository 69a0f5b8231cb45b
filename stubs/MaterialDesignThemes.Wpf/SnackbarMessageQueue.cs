// Stands in for the MaterialDesignThemes package (not served here): the snackbar message queue type
// that MainModel creates. Nothing in the app queues a message, so it holds only its display time.
namespace MaterialDesignThemes.Wpf
{
    public interface ISnackbarMessageQueue
    {
    }

    public class SnackbarMessageQueue : ISnackbarMessageQueue
    {
        public TimeSpan MessageDuration { get; }

        public SnackbarMessageQueue(TimeSpan messageDuration)
        {
            MessageDuration = messageDuration;
        }
    }
}

// Stands in for the MaterialDesignThemes package (not served here): a queue of messages, each shown
// for a fixed time by the Snackbar bound to it.
using System.Collections.Concurrent;

namespace MaterialDesignThemes.Wpf
{
    public interface ISnackbarMessageQueue
    {
        void Enqueue(object content);
    }

    public class SnackbarMessageQueue : ISnackbarMessageQueue
    {
        private readonly ConcurrentQueue<object> _messages = new();

        public TimeSpan MessageDuration { get; }

        /// <summary>Raised after a message is queued; the Snackbar showing this queue takes it.</summary>
        public event EventHandler? MessageQueued;

        public SnackbarMessageQueue(TimeSpan messageDuration)
        {
            MessageDuration = messageDuration;
        }

        public void Enqueue(object content)
        {
            _messages.Enqueue(content);
            MessageQueued?.Invoke(this, EventArgs.Empty);
        }

        public bool TryDequeue(out object? content) => _messages.TryDequeue(out content);
    }
}

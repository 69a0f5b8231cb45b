// Stands in for the MaterialDesignThemes package (not served here): shows the messages of its
// MessageQueue one after another, each for the queue's MessageDuration, and is hidden between them.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace MaterialDesignThemes.Wpf
{
    public class Snackbar : ContentControl
    {
        public static readonly DependencyProperty MessageQueueProperty =
            DependencyProperty.Register(nameof(MessageQueue), typeof(ISnackbarMessageQueue), typeof(Snackbar), new PropertyMetadata(null, OnMessageQueueChanged));

        public ISnackbarMessageQueue? MessageQueue
        {
            get => (ISnackbarMessageQueue?)GetValue(MessageQueueProperty);
            set => SetValue(MessageQueueProperty, value);
        }

        private readonly DispatcherTimer _timer = new();

        public Snackbar()
        {
            Visibility = Visibility.Collapsed;
            _timer.Tick += (_, _) => ShowNext();
        }

        private static void OnMessageQueueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var snackbar = (Snackbar)d;
            if (e.OldValue is SnackbarMessageQueue oldQueue) oldQueue.MessageQueued -= snackbar.Queue_MessageQueued;
            if (e.NewValue is SnackbarMessageQueue newQueue) newQueue.MessageQueued += snackbar.Queue_MessageQueued;
            snackbar.ShowNext();
        }

        // The queue may be filled from any thread; showing happens on the control's dispatcher.
        private void Queue_MessageQueued(object? sender, EventArgs e)
        {
            Dispatcher.BeginInvoke(() =>
            {
                if (!_timer.IsEnabled) ShowNext();
            });
        }

        private void ShowNext()
        {
            _timer.Stop();
            if (MessageQueue is SnackbarMessageQueue queue && queue.TryDequeue(out object? content))
            {
                Content = content;
                Visibility = Visibility.Visible;
                _timer.Interval = queue.MessageDuration;
                _timer.Start();
            }
            else
            {
                Content = null;
                Visibility = Visibility.Collapsed;
            }
        }
    }
}

/*
 * Extensions that set a button's content or enabled state from any thread by running the change on
 * the button's dispatcher thread. Dispatcher.Invoke is synchronous, so the caller waits until the
 * UI thread has applied the change.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ConferenceIntegration.Helpers.UI
{
    public static class DispatherUIHelper
    {
        public static void UpdateButtonText(this Button button, string Text)
        {
            button.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => {
                button.Content = Text;
            }));
        }

        public static void UpdateButtonState(this Button button, bool State)
        {
            button.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => {
                button.IsEnabled = State;
            }));
        }
    }
}

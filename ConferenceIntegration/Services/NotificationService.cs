/*
 * Shows titled notifications in an on-screen list that holds at most three at a time and queues
 * the rest in a backlog. All four public methods go through one routine on the UI thread, which
 * either shows the item, starts its progress and schedules its removal, or adds it to the backlog
 * queue. When an item's duration runs out it is removed on the UI thread and the next backlog item
 * takes the freed slot with its own timer. The visible list and the backlog both live on the
 * shared main model.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Notification;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;

namespace ConferenceIntegration.Services
{
    internal class NotificationService : INotificationService
    {
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;

        /// <summary>
        /// Limit on how many items are visible at once. For example, with three items showing, a
        /// fourth call goes to the backlog and appears only after one of the three is removed.
        /// </summary>
        private const int MAX_SNACKBAR_MESSAGES = 3;

        public NotificationService
        (
            MainModel mainModel,
            AppSetting appSetting
        )
        {
            _mainModel = mainModel;
            _appSetting = appSetting;
        }
        public void Error(string title, string message) => InternalShowMessage(title, message, NotificationType.Error);
        public void Info(string title, string message) => InternalShowMessage(title, message, NotificationType.Info);
        public void Success(string title, string message) => InternalShowMessage(title, message, NotificationType.Success);
        public void Warning(string title, string message) => InternalShowMessage(title, message, NotificationType.Warning);
        #region PrivateRegion
        /// <summary>
        /// Dispatcher.Invoke blocks the caller until the UI thread has run the lambda. Because the
        /// count check, Add and Enqueue all run there, they cannot interleave with the removals in
        /// AutoRemoveAsync. Each "\n" in the message is turned into Environment.NewLine, so on
        /// Windows "a\nb" becomes "a\r\nb".
        /// </summary>
        private void InternalShowMessage(string title, string message, NotificationType type)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                var newItem = new NotificationItem(title, message.Replace("\n", Environment.NewLine), type);
                if (_mainModel.Notification.Notifications.Count < MAX_SNACKBAR_MESSAGES)
                {
                    _mainModel.Notification.Notifications.Add(newItem);
                    newItem.StartProgress(Application.Current.Dispatcher);
                    // The returned task is left to run on its own, so the UI thread returns at
                    // once and the item is removed later, after its Duration.
                    AutoRemoveAsync(newItem);
                }
                else
                {
                    _mainModel.Notification.Backlog.Enqueue(newItem);
                }
            }));
        }

        /// <summary>
        /// Waits for the item's Duration, then stops its progress and removes it on the UI thread.
        /// A backlog item is promoted only when the Remove actually succeeded, so a slot is
        /// refilled only after one has been freed.
        /// </summary>
        private async Task AutoRemoveAsync(NotificationItem item)
        {
            // Code suspends here
            await Task.Delay(item.Duration);

            // Code resumes here after the timeout elapsed, most likely on a thread pool thread.
            Application.Current.Dispatcher.Invoke(
            () =>
            {
                item.StopProgress();
                // Remove item from the list.
                if (_mainModel.Notification.Notifications.Remove(item))
                {
                    // See if there's an item in the backlog queue.
                    if (_mainModel.Notification.Backlog.TryDequeue(out NotificationItem? firstItemInQueue))
                    {
                        // Show new item from backlog queue.
                        _mainModel.Notification.Notifications.Add(firstItemInQueue);
                        // Set it to automatically remove itself after its duration.
                        firstItemInQueue.StartProgress(Application.Current.Dispatcher);
                        AutoRemoveAsync(firstItemInQueue);
                    }
                }
            });
        }
        #endregion
    }
}

/*
 * Keeps notifications in two places: Notifications, an observable list that views can bind to, and
 * Backlog, a concurrent queue that several threads can enqueue to and dequeue from.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Notification;

public class NotificationModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Both collections are get-only, so bindings and callers always hold the same instances.
    /// </summary>
    public ObservableCollection<NotificationItem> Notifications { get; } = new();
    public ConcurrentQueue<NotificationItem> Backlog { get; } = new();
}

/*
 * Holds a busy flag and the last set of presence numbers, and raises PropertyChanged with the
 * property's name each time either one is assigned.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Presence;

public class PresenceModel : INotifyPropertyChanged
{
    private bool _isBusy = false;
    private HashSet<int> _lastPresence = [];

    public bool IsBusy { get => _isBusy; set { _isBusy = value; NotifyPropertyChanged(); } }
    /// <summary>
    /// Only replacing the whole set is announced; Add or Remove on the current set raises no event.
    /// </summary>
    public HashSet<int> LastPresence { get => _lastPresence; set { _lastPresence = value; NotifyPropertyChanged(); } }

    public event PropertyChangedEventHandler? PropertyChanged;
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

/*
 * Holds the user list and shows the counts of logged-in users and logged-in chairmen as bracketed
 * text. These stay current because the collection's events are relayed as PropertyChanged.
 */
using ConferenceIntegration.Helpers.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.User;

public class UserModel : INotifyPropertyChanged
{
    public ItemObservableCollection<UserViewModel> Users { get; } = [];
    /// <summary>
    /// Each read builds a new collection from the users whose chairmen flag is set.
    /// </summary>
    public ItemObservableCollection<UserViewModel> CharimanUsers => new(Users.Where(user => user.chairmen));
    /// <summary>
    /// Example: five users with three logged in gives "(3)".
    /// </summary>
    public string CurrentLoggedUsers => $"({Users.Where(item => item.Login).Count()})";
    public string CurrentLoggedChairmans => $"({Users.Where(item => item.chairmen && item.Login).Count()})";

    /// <summary>
    /// Subscribes once to both collection events; Users is get-only, so the handlers stay attached
    /// to the same instance.
    /// </summary>
    public UserModel()
    {
        Users.CollectionChanged += new(Users_CollectionChanged);
        Users.CustomPropertyChanged += new(Users_CustomPropertyChanged);
    }

    private void Users_CustomPropertyChanged(object sender, Helpers.Events.LInq.CustomPropertyChanged<UserViewModel> e)
    {
        NotifyPropertyChanged(nameof(CharimanUsers));
        NotifyPropertyChanged(nameof(CurrentLoggedUsers));
        NotifyPropertyChanged(nameof(CurrentLoggedChairmans));
    }

    /// <summary>
    /// Adding or removing users refreshes only the two counters.
    /// </summary>
    private void Users_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        NotifyPropertyChanged(nameof(CurrentLoggedUsers));
        NotifyPropertyChanged(nameof(CurrentLoggedChairmans));
    }

    public void Refresh()
    {
        NotifyPropertyChanged(nameof(Users));
        NotifyPropertyChanged(nameof(CharimanUsers));
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

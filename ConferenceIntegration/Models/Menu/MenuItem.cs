/*
 * Bindable menu entry holding an icon, title, visibility and enabled flag. Each setter stores its
 * value and raises PropertyChanged under its own property name, even when the new value equals the
 * old one.
 */
using MaterialDesignThemes.Wpf;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ConferenceIntegration.Models.Menu;

public class MenuItem : INotifyPropertyChanged
{
    public PackIconKind Icon
    {
        get { return _icon; }
        set
        {
            _icon = value;
            NotifyPropertyChanged();
        }
    }


    public string Title
    {
        get
        {
            return _title;
        }
        set
        {
            _title = value;
            NotifyPropertyChanged();
        }
    }

    public Visibility Visible
    {
        get
        {
            return _visible;
        }
        set
        {
            _visible = value;
            NotifyPropertyChanged();
        }
    }

    public bool IsEnable
    {
        get { return _isEnable; }
        set
        {
            _isEnable = value;
            NotifyPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, so the setters call this with no
    /// argument.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Defaults are the Menu icon, the title "MenuItem", visible, and disabled.
    /// </summary>
    private PackIconKind _icon = PackIconKind.Menu;
    private string _title = "MenuItem";
    private Visibility _visible = Visibility.Visible;
    /// <summary>
    /// A new item stays disabled until IsEnable is set to true.
    /// </summary>
    private bool _isEnable = false;
}

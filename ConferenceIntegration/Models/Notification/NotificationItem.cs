/*
 * Models one notification with a title, message, type and display duration, and drives its
 * countdown with a DispatcherTimer. StartProgress must be given the dispatcher whose thread the
 * bindings use. It then recomputes Progress about every 33 ms from 100 down to 0 and stops the
 * timer itself. StopProgress ends the countdown early and zeroes the bar.
 */
using ConferenceIntegration.Enums;
using MaterialDesignThemes.Wpf;
using System.Windows.Media;
using System.Windows.Threading;
using System;
using System.ComponentModel;
using System.Media;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Notification;

/// <summary>
/// Bindable pop-up notice. Its colour and icon derive from Type, its countdown bar from Duration
/// and the time StartProgress ran.
/// </summary>
public class NotificationItem : INotifyPropertyChanged
{
    /// <summary>
    /// Null until StartProgress runs and cleared again by StopProgress; the tick handler reads this
    /// field to stop its own timer.
    /// </summary>
    private DispatcherTimer? _timer;

    public Guid Id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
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

    public string Message
    {
        get
        {
            return _message;
        }
        set
        {
            _message = value;
            NotifyPropertyChanged();
        }
    }

    public NotificationType Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
            NotifyPropertyChanged();
            // Background, Foreground and Icon have no setters and are computed from _type, so the
            // Type setter must announce them or bound views keep the old look.
            NotifyPropertyChanged("Background");
            NotifyPropertyChanged("Foreground");
            NotifyPropertyChanged("Icon");
        }
    }

    public Brush Background
    {
        get
        {
            // Values outside the four named types fall back to the Info colour.
            return _type switch
            {
                NotificationType.Info => Brushes.Blue,
                NotificationType.Warning => Brushes.Orange,
                NotificationType.Error => Brushes.Red,
                NotificationType.Success => Brushes.Green,
                _ => Brushes.Blue,
            };
        }
    }

    public Brush Foreground
    {
        get
        {
            // Every branch returns white, so the text colour does not change with the type.
            return _type switch
            {
                NotificationType.Info => Brushes.White,
                NotificationType.Warning => Brushes.White,
                NotificationType.Error => Brushes.White,
                NotificationType.Success => Brushes.White,
                _ => Brushes.White,
            };
        }
    }

    public PackIconKind Icon
    {
        get
        {
            return _type switch
            {
                NotificationType.Info => PackIconKind.InformationOutline,
                NotificationType.Warning => PackIconKind.WarningCircle,
                NotificationType.Error => PackIconKind.CloseCircle,
                NotificationType.Success => PackIconKind.CheckCircle,
                _ => PackIconKind.InformationOutline,
            };
        }
    }

    public DateTime CreatedAt { get { return _createdAt; } }

    /// <summary>
    /// Holds a percentage from 0 to 100, and only this class can set it.
    /// </summary>
    public double Progress
    {
        get => _progress;
        private set
        {
            // Changes of 0.001 or less are dropped so near-identical ticks raise no
            // PropertyChanged; for example, 50.0005 following 50 is ignored.
            if (Math.Abs(_progress - value) > 0.001)
            {
                _progress = value; NotifyPropertyChanged();
            }
        }
    }

    private Guid _id = Guid.NewGuid();
    public string _title = string.Empty;
    private string _message = string.Empty;
    private NotificationType _type = NotificationType.Info;
    /// <summary>
    /// Recorded in UTC when the object is built, and exposed read-only through CreatedAt.
    /// </summary>
    private DateTime _createdAt = DateTime.UtcNow;
    private double _progress = 100;
    /// <summary>
    /// The countdown lasts 3 seconds unless Duration is set before StartProgress.
    /// </summary>
    private TimeSpan _duration = TimeSpan.FromSeconds(3);

    public TimeSpan Duration
    {
        get
        {
            return _duration;
        }
        set
        {
            _duration = value;
            NotifyPropertyChanged();
        }
    }

    public NotificationItem(string title, string message, NotificationType type)
    {
        Id = Guid.NewGuid();
        this.Title = title;
        this.Message = message;
        this.Type = type;
    }

    internal void StartProgress(Dispatcher ui)
    {
        // The bar shows 1 until the first tick, about 33 ms later, recomputes it from elapsed
        // time.
        Progress = 1;

        // Only Error notifications play the system Hand sound.
        if (Type == NotificationType.Error)
        {
            SystemSounds.Hand.Play();
        }

        var startedAt = DateTime.UtcNow;
        // The timer ticks every 33 ms, roughly 30 times a second, at Background priority on the
        // given dispatcher, so Progress changes are raised on that dispatcher's thread.
        _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(33), DispatcherPriority.Background, (_, __) =>
        {
            // Elapsed time counts from this call, so an item queued behind others starts full.
            // For example, with a Duration of 3 s and 1.5 s elapsed, (1 - 1500/3000) * 100 = 50.
            var elapsed = DateTime.UtcNow - startedAt;
            var p = Math.Clamp(1.0 - elapsed.TotalMilliseconds / this.Duration.TotalMilliseconds, 0, 1) * 100;
            this.Progress = p;
            // Once elapsed time reaches Duration the clamp pins p at 0; that value is published
            // and then the timer stops itself.
            if (p <= 0) _timer!.Stop();
        }, ui);
        _timer.Start();
    }

    internal void StopProgress()
    {
        // The timer is stopped and dropped so no later tick can overwrite the 0 set here; called
        // before StartProgress, this only sets Progress to 0.
        _timer?.Stop(); _timer = null; Progress = 0;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

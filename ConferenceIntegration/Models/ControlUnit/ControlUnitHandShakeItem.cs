/*
 * Tracks when the last handshake happened and exposes how many whole seconds have passed since
 * then. A timer started in the constructor fires every 100 ms and raises changes for the two
 * derived properties, so bound views re-read the age even while LastHandShake stays the same.
 * Assigning LastHandShake notifies all three properties at once.
 */
using ConferenceIntegration.Models.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitHandShakeItem : INotifyPropertyChanged
    {
        private readonly System.Timers.Timer UpdateSeconds;

        public DateTime _lastHandShake = DateTime.MinValue;
        public DateTime LastHandShake
        {
            get
            {
                return _lastHandShake;
            }

            set
            {
                _lastHandShake = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged("LastHandShakeSeconds");
                NotifyPropertyChanged("LastHandShakeSecondsHuman");
            }
        }

        public uint LastHandShakeSeconds
        {
            get
            {
                // DateTime.MinValue means no handshake yet and gives 0. Otherwise Convert.ToUInt32
                // rounds to the nearest whole second with ties going to even, so 2.6 s gives 3 and
                // 2.5 s gives 2.
                if (_lastHandShake > DateTime.MinValue) return Convert.ToUInt32((DateTime.Now - _lastHandShake).TotalSeconds);
                else return 0;
            }
        }

        public string LastHandShakeSecondsHuman
        {
            get
            {
                // Zero-padded to at least four digits: 7 becomes "0007", and 12345 stays "12345".
                return $"{LastHandShakeSeconds:0000}"; // Humanized latency
            }
        }

        public ControlUnitHandShakeItem()
        {
            // Without a SynchronizingObject, System.Timers.Timer raises Elapsed on a thread-pool
            // thread, so PropertyChanged subscribers are called off the UI thread. Setting Enabled
            // = true already starts the timer.
            UpdateSeconds = new()
            {
                Interval = TimeSpan.FromMilliseconds(100).TotalMilliseconds,
                AutoReset = true,
                Enabled = true
            };
            UpdateSeconds.Elapsed += UpdateSeconds_Elapsed;
            UpdateSeconds.Start();
        }

        private void UpdateSeconds_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            NotifyPropertyChanged("LastHandShakeSeconds");
            NotifyPropertyChanged("LastHandShakeSecondsHuman");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

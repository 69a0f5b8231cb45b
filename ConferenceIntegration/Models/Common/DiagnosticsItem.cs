/*
 * Bindable entry for one message in a diagnostics list: its time, its direction as a
 * TelegramDirection, and its data as text. Each setter stores the value and raises PropertyChanged
 * under the name CallerMemberName supplies, without checking whether the value changed.
 */
using ConferenceIntegration.Enums;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Common
{
    public class DiagnosticsItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _timestamp;
        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                _timestamp = value;
                NotifyPropertyChanged();
            }
        }

        private TelegramDirection _direction;
        public TelegramDirection Direction
        {
            get => _direction;
            set
            {
                _direction = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts empty rather than null, so bindings show blank text before data arrives.
        /// </summary>
        private string _data = String.Empty;
        public string Data
        {
            get => _data;
            set
            {
                _data = value;
                NotifyPropertyChanged();
            }
        }
    }
}

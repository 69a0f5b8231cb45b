/*
 * Holds diagnostic entries and a list of text filters, and exposes FilteredItems as a freshly
 * built, newest-first view. Adding, removing or replacing anything in either collection raises a
 * change for FilteredItems, so a bound list rebuilds completely. Changes inside an existing item
 * do not trigger this.
 */
using ConferenceIntegration.Models.Common;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace ConferenceIntegration.Models.Diagnostics
{
    public class DiagnosticsModel : INotifyPropertyChanged
    {
        public ObservableCollection<string> Filters { get; } = new ObservableCollection<string>();

        public ObservableCollection<DiagnosticsItem> Items { get; } = new ObservableCollection<DiagnosticsItem>();



        public DiagnosticsModel()
        {
            Items.CollectionChanged += Items_CollectionChanged;
            Filters.CollectionChanged += Filters_CollectionChanged;
        }

        private void Filters_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("FilteredItems");
        }

        private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("FilteredItems");
        }

        public ObservableCollection<DiagnosticsItem> FilteredItems
        {
            get
            {
                if (Filters.Any())
                {
                    // An item passes if its Data contains any one filter, ignoring case. With the
                    // filters "err" and "warn", Data "Warning: x" matches. Filtering happens
                    // before reversing, so the newest match comes first.
                    var result = Items.Where(item => Filters.Any(filter => item.Data.Contains(filter, StringComparison.OrdinalIgnoreCase)));
                    return new ObservableCollection<DiagnosticsItem>(result.Reverse());
                }
                else
                {
                    // With no filters, every item is shown, last added first. Each read allocates
                    // a new collection, so edits made to it never reach Items.
                    return new ObservableCollection<DiagnosticsItem>(Items.Reverse());
                }
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

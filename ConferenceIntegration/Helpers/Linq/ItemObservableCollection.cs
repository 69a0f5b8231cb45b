/*
 * An ObservableCollection that also relays property changes of its items. It subscribes to each
 * item's PropertyChanged as items enter and unsubscribes as they leave, then re-raises every
 * change as CustomPropertyChanged with the item and property name. Subscriptions are adjusted in
 * OnCollectionChanged before the base raises CollectionChanged, so handlers of that event see the
 * new items already wired.
 */
using ConferenceIntegration.Helpers.Events.LInq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace ConferenceIntegration.Helpers.Linq
{
    public class ItemObservableCollection<T> : ObservableCollection<T> 
        where T: INotifyPropertyChanged
    {
        public event EventHandler<CustomPropertyChanged<T>> CustomPropertyChanged;

        public ItemObservableCollection()
        {
        }

        public ItemObservableCollection(IEnumerable<T> items) : base(items)
        {
            // The base constructor copies items without raising Add notifications, so they must be
            // subscribed here or their changes would never be relayed.
            RegisterPropertyChanged(items);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // An item added twice is subscribed twice and its changes are relayed twice until one
            // copy is removed.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                RegisterPropertyChanged(e.NewItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                UnRegisterPropertyChanged(e.OldItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                if (e.OldItems != null) UnRegisterPropertyChanged(e.OldItems);
                if (e.NewItems != null) RegisterPropertyChanged(e.NewItems);
            }

            base.OnCollectionChanged(e);
        }

        /// <summary>
        /// Clear raises a Reset action, which OnCollectionChanged does not handle, so items are
        /// unsubscribed here while they are still in the list.
        /// </summary>
        protected override void ClearItems()
        {
            UnRegisterPropertyChanged(this);
            base.ClearItems();
        }

        private void RegisterPropertyChanged(IEnumerable items)
        {
            foreach (var item in items.Cast<INotifyPropertyChanged>())
            {
                item.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void UnRegisterPropertyChanged(IEnumerable items)
        {
            foreach (var item in items.Cast<INotifyPropertyChanged>())
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender == null) return;

            var instance = (T)sender;
            // The collection, not the item, is the sender; the item travels inside the args.
            CustomPropertyChanged?.Invoke(this, new CustomPropertyChanged<T>(instance, e.PropertyName));
        }

    }
}

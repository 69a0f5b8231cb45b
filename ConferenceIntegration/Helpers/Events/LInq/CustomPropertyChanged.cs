/*
 * Pairs an item with the name of its property that changed, as ItemObservableCollection raises it;
 * ToString shows only the item's own string form.
 */
using System.ComponentModel;

namespace ConferenceIntegration.Helpers.Events.LInq
{
    public class CustomPropertyChanged<T> where T: INotifyPropertyChanged
    {
        public T Item { get; }
        public string PropertyName { get; }

        public CustomPropertyChanged(T item, string propertyName)
        {
            Item = item;
            PropertyName = propertyName;
        }

        public override string ToString()
        {
            return $"{Item}";
        }
    }
}

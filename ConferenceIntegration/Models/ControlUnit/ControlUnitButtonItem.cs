/*
 * A bindable model with no properties of its own. It only implements INotifyPropertyChanged, and
 * its private helper raises PropertyChanged under the calling member's name unless a name is
 * passed.
 */
using ConferenceIntegration.Models.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitButtonItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

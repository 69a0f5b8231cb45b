/*
 * A bindable model with no properties of its own. It implements INotifyPropertyChanged with a
 * private helper that raises PropertyChanged, taking the property name from the calling member
 * unless one is passed.
 */
using ConferenceIntegration.Models.Common;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Threading;

namespace ConferenceIntegration.Models.Global
{
    public class CentralUnitModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

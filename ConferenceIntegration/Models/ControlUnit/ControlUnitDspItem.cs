/*
 * Groups three independent ControlUnitDspConfigurationItem instances named AGC, ANC and AFC, each
 * created with the object. Their setters are private and nothing here reassigns them, so bindings
 * reach their state through paths such as AGC.IsActive.
 */
using ConferenceIntegration.Models.Common;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.ControlUnit
{
    public class ControlUnitDspItem : INotifyPropertyChanged
    {
        public ControlUnitDspConfigurationItem AGC { get; private set; } = new();
        public ControlUnitDspConfigurationItem ANC { get; private set; } = new();
        public ControlUnitDspConfigurationItem AFC { get; private set; } = new();

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Carries the microphone battery statuses for the BatteryStatus event, keeping the sequence it was
 * given rather than copying it.
 */
using System.Collections.Generic;

using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class BatteryStatusArgs
    {
        public IEnumerable<MicrophoneBatteryStatus> BatteryStatuses { get; }
        internal BatteryStatusArgs(IEnumerable<MicrophoneBatteryStatus> batteryStatuses) => BatteryStatuses = batteryStatuses;
    }
}

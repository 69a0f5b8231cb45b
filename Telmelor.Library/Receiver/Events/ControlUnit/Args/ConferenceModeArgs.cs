/*
 * Immutable payload holding the ConferenceMode value delivered by the control-unit ConferenceMode
 * event.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class ConferenceModeArgs
    {
        public ConferenceMode Mode { get; }
        internal ConferenceModeArgs(ConferenceMode mode)
        {
            Mode = mode;
        }
    }
}

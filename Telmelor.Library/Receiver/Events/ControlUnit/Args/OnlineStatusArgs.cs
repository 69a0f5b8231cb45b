/*
 * Carries microphone online statuses; the sequence is stored as given, not copied, so each handler
 * enumerating it sees the same source.
 */
using System.Collections.Generic;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class OnlineStatusArgs
    {
        public IEnumerable<MicrophoneOnlineStatus> OnlineStatuses { get; }

        internal OnlineStatusArgs(IEnumerable<MicrophoneOnlineStatus> statuses)
        {
            OnlineStatuses = statuses;
        }
    }
}

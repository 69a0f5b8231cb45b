/*
 * Carries a sequence of microphone signal strengths; the sequence is stored as given, not copied,
 * so all handlers read the same source.
 */
using System.Collections.Generic;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class SignalStrengthStatusArgs
    {
        public IEnumerable<MicrophoneSignalStrength> SignalStrengths { get; }

        internal SignalStrengthStatusArgs(IEnumerable<MicrophoneSignalStrength> signalStrengths)
        {
            SignalStrengths = signalStrengths;
        }
    }
}

/*
 * Carries a Speakers value as Amount, set once by the internal constructor.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class SpeakersAmountArgs
    {
        public Speakers Amount { get; }

        internal SpeakersAmountArgs(Speakers amount)
        {
            Amount = amount;
        }
    }
}

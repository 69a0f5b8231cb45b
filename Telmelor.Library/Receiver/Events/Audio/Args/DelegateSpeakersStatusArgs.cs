/*
 * Carries a DelegateSpeakerStatus value for the DelegateSpeakersStatus receive event, set once by
 * the internal constructor.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class DelegateSpeakersStatusArgs
    {
        public DelegateSpeakerStatus Status { get; }

        internal DelegateSpeakersStatusArgs(DelegateSpeakerStatus Status)
        {
            this.Status = Status;
        }
    }
}

/*
 * Empty payload for the UnMuted event; raising the event is the signal.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class UnmutedArgs
    {
        public UnmutedArgs() { }
    }
}

/*
 * Empty payload for the Muted event; raising the event is the signal.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class MutedArgs
    {
        public MutedArgs() { }
    }
}

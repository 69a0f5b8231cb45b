/*
 * Empty payload for MicrophonesMuted; the event type alone carries meaning.
 */
namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class MicrophonesMutedArgs
    {
        public MicrophonesMutedArgs()
        {

        }
    }
}

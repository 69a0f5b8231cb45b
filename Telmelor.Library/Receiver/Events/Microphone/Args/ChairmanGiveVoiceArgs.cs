/*
 * Holds the microphone ID passed with ChairmanGiveVoice, fixed at construction.
 */
namespace Telmelor.Library.Receiver.Events.Microphone.Args
{
    internal class ChairmanGiveVoiceArgs
    {
        public int MicrophoneId { get; }

        public ChairmanGiveVoiceArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }

    }
}

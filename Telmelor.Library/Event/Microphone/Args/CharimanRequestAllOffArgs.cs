/*
 * Holds the chairman's microphone ID for a CharimanRequestAllOff event, set once by the
 * constructor.
 */
namespace Telmelor.Library.Event.Microphone.Args
{
    public class CharimanRequestAllOffArgs
    {
        public CharimanRequestAllOffArgs(int ChairmanMicrophoneID)
        {
            this.ChairmanMicrophoneID = ChairmanMicrophoneID;
        }

        public int ChairmanMicrophoneID { get; private set; }
    }
}

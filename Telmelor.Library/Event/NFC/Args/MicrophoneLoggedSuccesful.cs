/*
 * Holds a microphone ID under the property MicrohoneID, set once by the constructor.
 */
namespace Telmelor.Library.Event.NFC.Args
{
    public class MicrophoneLoggedSuccesful
    {
        public MicrophoneLoggedSuccesful(int microhoneID)
        {
            MicrohoneID = microhoneID;
        }

        public int MicrohoneID { get; private set; }
    }
}

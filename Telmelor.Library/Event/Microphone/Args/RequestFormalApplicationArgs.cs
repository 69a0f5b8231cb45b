namespace Telmelor.Library.Event.Microphone.Args
{
    public class RequestFormalApplicationArgs
    {
		/// <param name="microphoneId">Microphone ID</param>
        public RequestFormalApplicationArgs(int microphoneId)
        {
            MicrophoneId = microphoneId;
        }
		/// <summary>
		/// Microphone's id
		/// </summary>
        public int MicrophoneId { get;  }
    }
}

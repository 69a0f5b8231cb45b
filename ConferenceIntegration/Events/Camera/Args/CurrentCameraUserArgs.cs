/*
 * Names the current camera user by Uid and microphone id. Unlike the other args types, both
 * properties have public setters. ToString formats both values on one line.
 */
namespace ConferenceIntegration.Events.Camera.Args
{
    public class CurrentCameraUserArgs
    {
        public int Uid { get; set; }
        public int MicrophoneId { get; set; }

        public CurrentCameraUserArgs(int uid, int microphoneId)
        {
            Uid = uid;
            MicrophoneId = microphoneId;
        }
        public override string? ToString()
        {
            return $"UserId: {Uid}, MicrophoneId: {MicrophoneId}";
        }

    }
}

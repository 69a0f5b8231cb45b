/*
 * Reports a failed connection by its attempt count and interval. Both values are set in the
 * constructor and cannot change afterwards.
 */
namespace ConferenceIntegration.Events.Device.Args
{
    public class ConnectingFailedArgs
    {
        public ConnectingFailedArgs(int connectAttempt, int connectInterval)
        {
            ConnectAttempt = connectAttempt;
            ConnectInterval = connectInterval;
        }
        public int ConnectAttempt { get; private set; }
        public int ConnectInterval { get; private set; }

    }
}

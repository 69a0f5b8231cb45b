/*
 * Argument classes for connection-lifecycle events. Most carry the device IP and a DeviceState,
 * and the disconnect args add a Reason string. The failed-connect args carry an attempt count and
 * an interval instead of an IP. NoConnectionArgs carries the TelegramSendType involved. Every
 * value is fixed at construction through private setters.
 */
namespace Telmelor.Library.Event.Device.Args
{
    public class DeviceConnectedArgs
    {
        public DeviceConnectedArgs(string ip, Models.DeviceState State)
        {
            Ip = ip;
            // The parameter has the same name as the property, so this. is required. Without it,
            // the parameter would be assigned to itself and State would keep its default,
            // Disconnecting (0).
            this.State = State;
        }

        public string Ip { get; private set; }
        public Models.DeviceState State { get; private set; }
    }

    public class DeviceConnectingArgs
    {
        public DeviceConnectingArgs(string ip, Models.DeviceState State)
        {
            Ip = ip;
            this.State = State;
        }

        public string Ip { get; private set; }
        public Models.DeviceState State { get; private set; }
    }

    public class DeviceConnectingFailedArgs
    {
        /// <summary>
        /// Both numbers are stored as given; nothing checks that they are positive.
        /// </summary>
        public DeviceConnectingFailedArgs(int connectAttempt, int connectInterval)
        {
            ConnectAttempt = connectAttempt;
            ConnectInterval = connectInterval;
        }

        public int ConnectAttempt { get; private set; }
        public int ConnectInterval { get; private set; }
    }

    public class DeviceDisconnectedArgs
    {
        public DeviceDisconnectedArgs(string ip, Models.DeviceState State, string Reason)
        {
            Ip = ip;
            this.State = State;
            this.Reason = Reason;
        }

        public string Ip { get; private set; }
        public Models.DeviceState State { get; private set; }

        public string Reason { get; private set; }
    }

    public class DeviceDisconnectingArgs
    {
        public DeviceDisconnectingArgs(string ip, Models.DeviceState State)
        {
            Ip = ip;
            this.State = State;
        }

        public string Ip { get; private set; }
        public Models.DeviceState State { get; private set; }
    }

    public class DeviceReadyArgs
    {
        public DeviceReadyArgs()
        {

        }
    }

    public class NoConnectionArgs
    {
        public NoConnectionArgs(Models.TelegramSendType telegramType)
        {
            TelegramType = telegramType;
        }

        public Models.TelegramSendType TelegramType { get; private set; }
    }

}

/*
 * Argument classes for raw packets in each direction, each pairing the bytes with a timestamp.
 */
using System;

namespace Telmelor.Library.Event.Common.Args
{
    public class DeviceToAppPacketArgs
    {
        public DeviceToAppPacketArgs(byte[] data, DateTime timestamp)
        {
            Data = data;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Public fields, unlike the read-only properties of AppToDevicePacketArgs, so any handler
        /// can replace them. The array reference is stored, not copied.
        /// </summary>
        public byte[] Data;
        public DateTime Timestamp;     

    }

    public class AppToDevicePacketArgs
    {
        public AppToDevicePacketArgs(byte[] data, DateTime timestamp)
        {
            Data = data;
            Timestamp = timestamp;
        }

        public byte[] Data { get; private set; }
        public DateTime Timestamp { get; private set; }

    }
}

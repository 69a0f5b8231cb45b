/*
 * Holds one ping outcome for the PingResult event. ICMP uses the full constructor for successful
 * replies and the status-and-address constructor for failed ones.
 */
using System;
using System.Net.NetworkInformation;

namespace Global.Pinger.Events.Args
{
    public class PingResultArgs
    {
        public IPStatus Status { get; private set; }
        /// <summary>
        /// -1 marks Ttl and RoundtripTime as unknown when the status-and-address constructor leaves
        /// them unset.
        /// </summary>
        public int Ttl { get; private set; } = -1;
        public string Address { get; private set; } = string.Empty;
        public Int64 RoundtripTime { get; private set; } = -1;

        public PingResultArgs(IPStatus status, int ttl, string address, Int64 roundtripTime)
        {
            this.Status = status;
            this.Ttl = ttl;
            this.Address = address;
            this.RoundtripTime = roundtripTime;
        }

        public PingResultArgs(IPStatus status, string address)
        {
            this.Status = status;
            this.Address = address;
        }
    }
}

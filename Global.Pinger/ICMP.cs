/*
 * Monitors one endpoint by pinging it on a repeating System.Timers.Timer and turning the replies
 * into events. Each tick sends a synchronous ping, reports the result through PingResult, and
 * counts consecutive failures in MissingPings. Once the count passes the allowed streak,
 * EndpointMissing fires once and IsMissing latches. The next successful reply raises
 * EndpointReturn and clears both. No pings go out until Start enables the timer.
 */
using ralreRo.Helper;
using Global.Pinger.Events;
using Global.Pinger.Events.Args;
using Global.Pinger.Interface;
using NLog;
using System;
using System.Net.NetworkInformation;
using System.Timers;

namespace Global.Pinger
{
    public class ICMP : IICMP
    {
        private NLog.Logger? Logger;
        private readonly Ping _ping;
        private int MissingPings;
        private Timer? PingTimer;
        private bool IsMissing = false;
        /// <summary>
        /// The setter replaces null with a fresh ICMPEvents, so Events is never null. Assigning a
        /// new instance means subscribers of the old one get no further events.
        /// </summary>
        public ICMPEvents Events
        {
            get
            { return this._events; }

            set
            {
                if (value is null)
                    this._events = new ICMPEvents();
                else
                    this._events = value;
            }
        }
        private string Endpoint = string.Empty;
        /// <summary>
        /// EndpointMissing fires when MissingPings exceeds this value, so with 5 the sixth failure
        /// in a row triggers it.
        /// </summary>
        private int AllowedMissingPingsInRow = 5;
        private ICMPEvents _events = new();

        /// <summary>
        /// The timer ticks every second and is created disabled, so nothing is sent before Start.
        /// </summary>
        public ICMP(string endpoint, NLog.Logger? Logger = null)
        {
            this.Endpoint = endpoint;
            this.Logger = Logger;
            this._ping = new Ping();
            this._ping.PingCompleted += Ping_PingCompleted;
            this.PingTimer = new Timer
            {
                Interval = TimeSpan.FromSeconds(1).TotalMilliseconds,
                AutoReset = true,
                Enabled = false
            };
            this.PingTimer.Elapsed += PingTimer_Elapsed;
            this.PingTimer.Stop();
        }

        /// <summary>
        /// interval is in seconds, so 5 gives a 5000 ms tick. Zero or a negative value makes the
        /// Timer reject the Interval, and the constructor throws.
        /// </summary>
        public ICMP(string endpoint, int interval, NLog.Logger? Logger = null)
        {
            this.Endpoint = endpoint;
            this.Logger = Logger;
            this._ping = new Ping();
            this._ping.PingCompleted += Ping_PingCompleted;
            this.PingTimer = new Timer
            {
                Interval = TimeSpan.FromSeconds(interval).TotalMilliseconds,
                AutoReset = true,
                Enabled = false
            };
            this.PingTimer.Elapsed += PingTimer_Elapsed;
            this.PingTimer.Stop();
        }

        private void PingTimer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            try
            {
                Logger?.Info($"ICMP: SendPingAsync {DateTime.Now}");
                // Send blocks the timer thread until a reply arrives or the 300 ms timeout
                // expires.
                PingReply reply = this._ping.Send(this.Endpoint, Convert.ToInt32(TimeSpan.FromMilliseconds(300).TotalMilliseconds));
                if (reply == null) {
                    Logger?.Info("ICMP: Prawdopobnie missing telegram");
			        return;
		        }

		        if (reply.Status == IPStatus.Success) {
			        // EndpointReturn is raised only after EndpointMissing was announced. A success
			        // that ends a streak still below the limit raises nothing extra.
			        if(IsMissing) {
				        this.Events.HandlerEndpointReturn(this, new EndpointReturnArgs(this.Endpoint));
				        IsMissing = false;
			        }

			        this.MissingPings = 0;
			        Logger?.Info($"ICMP: PingReply Status: {reply.Status.ToString()}, TTL: {reply.Options?.Ttl ?? -1}, Address: {reply.Address.ToString()}, {reply.RoundtripTime}ms:");
			        this.Events.HandlerPingResult(this, new PingResultArgs(reply.Status, reply.Options?.Ttl ?? -1, reply.Address.ToString(), reply.RoundtripTime));
		        } else {
			        // Timeouts and other non-success statuses add to the streak and still produce
			        // a PingResult, carrying only status and address.
			        this.MissingPings++;
			        Logger?.Info("ICMP: PingReply Status: " + reply.Status.ToString() + ", Address: " + reply.Address.ToString());
			        this.Events.HandlerPingResult(this, new PingResultArgs(reply.Status, reply.Address.ToString()));
		        }

		        RaiseEndpointMissingOverLimit();
            }
            catch (Exception ex)
            {
                Logger?.Info(ex, "ICMP: PingTimer_Elapsed ERROR: " + ralreRo.Helper.Global.Dumper.Dump(e, Newtonsoft.Json.Formatting.Indented));
                // An exception during the tick counts like a failed ping, so errors thrown by Send
                // also build the streak.
                this.MissingPings++;
                RaiseEndpointMissingOverLimit();
            }
        }

        private void RaiseEndpointMissingOverLimit()
        {
            // Example: counts 1 to 5 do nothing, and 6 sets IsMissing and raises EndpointMissing.
            // From 7 onward the flag skips the event until a success clears it.
            if (this.MissingPings > this.AllowedMissingPingsInRow && !this.IsMissing) {
                this.IsMissing = true;
                this.Events.HandlerEndpointMissing(this, new EndpointMissingArgs(this.Endpoint));
            }
        }

        public void Start()
        {
            try
            {
                if(PingTimer.Enabled)
                    return;

                this.PingTimer.Enabled = true;
                this.PingTimer.Start();
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ICMP: Start ERROR");
            }
        }

        public void Stop()
        {
            try
            {
                // Stop keeps MissingPings and IsMissing, so after a later Start the failure streak
                // and outage state carry on where they left off.
                this.PingTimer.Stop();
                this.PingTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ICMP: Stop ERROR");
            }
        }

        /// <summary>
        /// Only logs the completion arguments; it changes no counters and raises no events.
        /// </summary>
        private void Ping_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            try
            {
                Logger?.Info("ICMP: Ping Completed: " + ralreRo.Helper.Global.Dumper.Dump(e, Newtonsoft.Json.Formatting.Indented));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, "ICMP: Ping_PingCompleted ERROR");
            }
        }

        /// <summary>
        /// Blocks for up to 10 seconds and uses its own Ping instance, separate from the timer; it neither
        /// touches the miss counter nor raises events.
        /// </summary>
        public bool IsReachable()
        {
            using Ping ping = new Ping();
            PingReply reply = ping.Send(this.Endpoint, Convert.ToInt32(TimeSpan.FromSeconds(10).TotalMilliseconds));
            if (reply == null)
            {
                return false;
            }

            if (reply.Status == IPStatus.Success)
            {
                return true;
            }

            return false;
        }
    }
}

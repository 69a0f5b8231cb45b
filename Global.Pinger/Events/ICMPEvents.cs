/*
 * Groups the three ping events with public methods that raise them, so ICMP fires each event by
 * calling these methods on whatever ICMPEvents instance it currently holds.
 */
using Global.Pinger.Events.Args;
using System;

namespace Global.Pinger.Events
{
    public class ICMPEvents
    {
        #region Events

        public event EventHandler<EndpointMissingArgs> EndpointMissing;
        public event EventHandler<EndpointReturnArgs> EndpointReturn;
        public event EventHandler<PingResultArgs> PingResult;

        #endregion Events

        #region Handlers

        /// <summary>
        /// With no subscribers, the null-conditional call raises nothing and returns quietly.
        /// </summary>
        public void HandlerEndpointMissing(object sedner, EndpointMissingArgs args)
        {
            EndpointMissing?.Invoke(sedner, args);
        }

        public void HandlerEndpointReturn(object sedner, EndpointReturnArgs args)
        {
            EndpointReturn?.Invoke(sedner, args);
        }

        public void HandlerPingResult(object sedner, PingResultArgs args)
        {
            PingResult?.Invoke(sedner, args);
        }

        #endregion Handlers
    }
}

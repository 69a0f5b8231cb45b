/*
 * Carries the three signals the handshake monitor raises: resend the startup command, handshakes
 * are missing, and force a disconnect. The events are internal, so subscribers must be in the same
 * assembly. Each Handler method forwards sender and args unchanged and does nothing when no
 * handler is attached.
 */
using System;
using Telmelor.Library.HandShake.Events.Args;

namespace Telmelor.Library.HandShake.Events
{
    public class TelmelorHandShakeEvents
    {
        internal event EventHandler<MissingDeviceHandShakesArgs> MissingDeviceHandShakes;
        internal event EventHandler<ReSendStartupCommandArgs> ReSendStartupCommand;
        internal event EventHandler<ForceDisconnectArgs> ForceDisconnect;

        internal void HandlerReSendStartupCommand(object sender, ReSendStartupCommandArgs args)
        {
            ReSendStartupCommand?.Invoke(sender, args);
        }

        internal void HandlerMissingDeviceHandShakes(object sender, MissingDeviceHandShakesArgs args)
        {
            MissingDeviceHandShakes?.Invoke(sender, args);
        }

        internal void HandlerForceDisconnect(object sender, ForceDisconnectArgs args)
        {
            ForceDisconnect?.Invoke(sender, args);
        }
    }
}

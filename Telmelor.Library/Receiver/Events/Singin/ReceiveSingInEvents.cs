/*
 * Relays sign-in notifications through five events, each raised by its internal Handler with
 * sender and arguments unchanged and skipped when nothing subscribes. Permit, Prohibit and
 * SingInResponse pass a microphone ID, ConfirmSignInStart an Id, and SetupSignInMode an empty
 * payload.
 */
using System;

using Telmelor.Library.Receiver.Events.Singin.Args;

namespace Telmelor.Library.Receiver.Events.Singin
{
    internal class ReceiveSingInEvents
    {
        public event EventHandler<SetupSignInModeArgs>? SetupSignInMode;
        public event EventHandler<ConfirmSignInStartArgs>? ConfirmSignInStart;
        public event EventHandler<SingInResponseArgs>? SingInResponse;
        public event EventHandler<ProhibitSignInArgs>? ProhibitSignIn;
        public event EventHandler<PermitSignInArgs>? PermitSignIn;

        /// <summary>
        /// The handlers are listed in reverse order of the event declarations; this order has no
        /// effect on dispatch.
        /// </summary>
        internal void HandlerPermitSignIn(object? sender, PermitSignInArgs args) => PermitSignIn?.Invoke(sender, args);
        internal void HandlerProhibitSignIn(object? sender, ProhibitSignInArgs args) => ProhibitSignIn?.Invoke(sender, args);
        internal void HandlerSingInResponse(object? sender, SingInResponseArgs args) => SingInResponse?.Invoke(sender, args);
        internal void HandlerConfirmSignInStart(object? sender, ConfirmSignInStartArgs args) => ConfirmSignInStart?.Invoke(sender, args);
        internal void HandlerSetupSignInMode(object? sender, SetupSignInModeArgs args) => SetupSignInMode?.Invoke(sender, args);
    }
}

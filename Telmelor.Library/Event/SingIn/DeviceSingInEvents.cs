/*
 * Exposes a single SignInResponse event, which internal code raises through HandlerSignInResponse;
 * that call is a no-op when nothing is subscribed.
 */
using System;
using Telmelor.Library.Event.SingIn.Args;

namespace Telmelor.Library.Event.SingIn
{
    public class DeviceSingInEvents
    {
        public event EventHandler<SignInResponseArgs> SignInResponse;

        internal void HandlerSignInResponse(object sender, SignInResponseArgs args)
        {
            SignInResponse?.Invoke(sender, args);
        }
    }
}

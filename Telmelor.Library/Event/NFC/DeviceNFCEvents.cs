/*
 * Exposes NFC login, eject and re-read requests to library users. Internal code raises each
 * request through its matching Handler method, which forwards sender and args unchanged and does
 * nothing when no handler is attached.
 */
using System;
using Telmelor.Library.Event.NFC.Args;

namespace Telmelor.Library.Event.NFC
{
    public class DeviceNFCEvents
    {
#pragma warning disable RS0016 // Add public types and members to the declared API
        public event EventHandler<RequestNFCLoginArgs> RequestNFCLogin;
#pragma warning restore RS0016 // Add public types and members to the declared API
        public event EventHandler<RequestNFCEjectedArgs> RequestNFCEjected;
        public event EventHandler<RequestNFCReReadArgs> RequestNFCReRead;


        internal void HandlerRequestNFCLogin(object sedner, RequestNFCLoginArgs args)
        {
            RequestNFCLogin?.Invoke(sedner, args);
        }

        internal void HandlerRequestNFCEjected(object sender, RequestNFCEjectedArgs args)
        {
            RequestNFCEjected?.Invoke(sender, args);
        }
        internal void HandlerRequestNFCReRead(object sender, RequestNFCReReadArgs args)
        {
            RequestNFCReRead?.Invoke(sender, args);
        }
    }
}

/*
 * Relays NFC card notifications: each internal Handler raises the matching event with the sender
 * and arguments passed in, or does nothing when nobody subscribes. Read requests carry the parsed
 * message, ejections and re-reads only a microphone ID.
 */
using System;

using Telmelor.Library.Receiver.Events.NFC.Args;

namespace Telmelor.Library.Receiver.Events.NFC
{
    internal class ReceiveNFCEvents
    {
        public event EventHandler<NfcCardReadRequestArgs>? NfcCardReadRequest;
        public event EventHandler<NfcCardEjectedArgs>? NfcCardEjected;
        public event EventHandler<NfcCardReReadArgs>? NfcCardReRead;

        internal void HandlerNfcCardReadRequest(object? sedner, NfcCardReadRequestArgs args) => NfcCardReadRequest?.Invoke(sedner, args);
        internal void HandlerNfcCardEjected(object? sender, NfcCardEjectedArgs args) => NfcCardEjected?.Invoke(sender, args);
        internal void HandlerNfcCardReRead(object? sender, NfcCardReReadArgs args) => NfcCardReRead?.Invoke(sender, args);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Telmelor.Library.Models;
using Telmelor.Library.Receiver.Parser.Struct;
using Telmelor.Library.SenderManager.Interface;
using Telmelor.Library.WirelessDiagnosticsData.Interface;

namespace Telmelor.Library.WirelessDiagnosticsData
{
    /// <summary>
    /// Keeps the last known online state per microphone and turns the highest online microphone ID
    /// into wireless diagnostics requests, one per block of 16 microphones.
    /// </summary>
    internal class TelmelorWirelessDiagnosticsData : ITelmelorWirelessDiagnosticsData
    {
        private readonly ITelmelorSenderManager _telmelorSenderManager;

        public TelmelorWirelessDiagnosticsData(ITelmelorSenderManager telmelorSenderManager)
        {
            _telmelorSenderManager = telmelorSenderManager;
        }

        /// <summary>
        /// Holds one entry per microphone ID, since OnlineStatus updates an existing entry in place
        /// instead of adding a second one; entries are never removed, only set to another status.
        /// </summary>
        private List<MicrophoneOnlineStatus> MicrophoneOnlineStatuses = new List<MicrophoneOnlineStatus>();

        /// <summary>
        /// Does nothing when no microphone is online, so an empty list or an all-offline list
        /// queues no request.
        /// </summary>
        public void GetWirelesData()
        {
            if(!MicrophoneOnlineStatuses.Any(x => x.Status == Receiver.Parser.Struct.OnlineStatus.Online))
            {
                return;
            }

            // Max is safe here because the guard above ensures at least one online entry; without
            // it Max would throw on an empty sequence.
            var MaximumOnline = MicrophoneOnlineStatuses
                .Where(x => x.Status == Receiver.Parser.Struct.OnlineStatus.Online)
                .Select(x => x.MicrophoneID)
                .Max();

            var CommandsToSend = new List<byte[]>();

            // Each request names a start index of 1, 17, 33, 49, 65, 81 or 97, so one request
            // covers 16 microphones. Example: a highest online ID of 40 falls in 33..48 and queues
            // the requests for 1, 17 and 33.
            if (MaximumOnline <= 16)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
            }
            else if (MaximumOnline > 16 && MaximumOnline <= 32)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
            }
            else if (MaximumOnline > 32 && MaximumOnline <= 48)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x21, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 33
            }
            else if (MaximumOnline > 38 && MaximumOnline <= 64)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x21, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 33
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x31, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 49
            }
            else if (MaximumOnline > 64 && MaximumOnline <= 80)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x21, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 33
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x31, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 49
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x41, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 65
            }
            else if (MaximumOnline > 80 && MaximumOnline <= 96)
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x21, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 33
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x31, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 49
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x41, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 65
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x51, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 81
            }
            else
            {
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x01, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 01
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x11, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 17
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x21, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 33
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x31, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 49
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x41, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 65
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x51, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 81
                CommandsToSend.Add(new byte[] { 0x00, 0x06, 0x00, 0x2B, 0x00, 0x61, 0xFC, 0xFC }); // User Data length: 0x06, Dst Node: 0x2B, Dst Index = 97
            }

            // Requests are queued in ascending start index; ToArray hands the sender manager a new
            // array, not the one in the list.
            foreach (var command in CommandsToSend)
            {
                _telmelorSenderManager.AddCommand(command.ToArray(), TelegramSendType.GetWirelessData);
            }
        }

        /// <summary>
        /// Merges a batch of status reports: known IDs get their status overwritten, new IDs are
        /// appended. An empty batch changes nothing.
        /// </summary>
        public void OnlineStatus(IEnumerable<MicrophoneOnlineStatus> Status)
        {
            foreach (var item in Status)
            {
                if (MicrophoneOnlineStatuses.Any(x=>x.MicrophoneID == item.MicrophoneID))
                {
                    var index = MicrophoneOnlineStatuses.FindIndex(x => x.MicrophoneID == item.MicrophoneID);

                    MicrophoneOnlineStatuses[index].Status = item.Status;
                }
                else
                {
                    MicrophoneOnlineStatuses.Add(new MicrophoneOnlineStatus() { MicrophoneID = item.MicrophoneID, Status = item.Status });
                }
            }
        }
    }
}

/*
 * A void GetWirelesData request plus an OnlineStatus call that receives a sequence of
 * per-microphone online records.
 */
using System.Collections.Generic;
using Telmelor.Library.Receiver.Parser.Struct;

namespace Telmelor.Library.WirelessDiagnosticsData.Interface
{
    public interface ITelmelorWirelessDiagnosticsData
    {
        void GetWirelesData();
        void OnlineStatus(IEnumerable<MicrophoneOnlineStatus> Status);

    }
}

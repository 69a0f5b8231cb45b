/*
 * Pairs a DspChannel with its DspChannelConfiguration so a handler knows which channel the
 * configuration belongs to; both are read-only.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.Audio.Args
{
    internal class DspChannelConfigurationArgs
    {
        public DspChannel Channel { get; }

        public DspChannelConfiguration Configuration { get; }

        internal DspChannelConfigurationArgs(DspChannel channel, DspChannelConfiguration configuration)
        {
            Channel = channel;
            Configuration = configuration;
        }
    }
}

/*
 * Exception that records which channel was involved and the WCF CommunicationState it was in, for
 * example Faulted or Closing. Its three constructors match the standard Exception patterns, and
 * each one sets both public fields, replacing the field initializers.
 */
using System.ServiceModel;

namespace Telmelor.CameraLibraryOnvif.Exceptions
{
    public class ChannelNotOpenedException : Exception
    {
        public string Channel = string.Empty;
        public CommunicationState State = CommunicationState.Closed;

        public ChannelNotOpenedException(string channel, CommunicationState state) : base()
        {
            Channel = channel;
            State = state;
        }

        public ChannelNotOpenedException(string channel, CommunicationState state, string message) : base(message)
        {
            Channel = channel;
            State = state;
        }

        public ChannelNotOpenedException(string channel, CommunicationState state, string message, Exception inner) : base(message, inner)
        {
            Channel = channel;
            State = state;
        }
    }
}

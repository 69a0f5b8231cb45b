/*
 * Exception that names the channel it concerns. Its three constructors mirror the standard
 * Exception ones (none, message, and message with an inner exception), and each stores the channel
 * name in the public field.
 */
using System;

namespace Telmelor.CameraLibraryOnvif.Exceptions
{
    public class ChannelNotInitializeException : Exception
    {
        public string Channel = string.Empty;

        public ChannelNotInitializeException(string channel): base()
        {
            Channel = channel;
        }

        public ChannelNotInitializeException(string channel, string message) :base(message)
        {
            Channel= channel;
        }

        public ChannelNotInitializeException(string channel, string message, Exception inner) : base(message, inner)
        {
            Channel = channel;
        }
    }
}

/*
 * Splits a keep-alive frame of at least 24 bytes into fields at fixed positions: a 2-byte header,
 * the type at byte 2, the ID at byte 5, two info bytes at 6 and 7, a 14-byte body and a 2-byte
 * footer.
 */
using System;
using System.Linq;
using Telmelor.Library.Receiver.Struct;

namespace Telmelor.Library.Receiver.Parser
{
    internal class KeepAliveParser
    {
        public KeepAliveParsedMessage Parse(byte[] rawMessage)
        {
            var dataLength = rawMessage.Count();
            // Shorter input gets a default struct whose array properties are null. Longer input is
            // read only up to byte 23.
            if (dataLength < 24)
                return new KeepAliveParsedMessage();

            var header = new byte[2];
            header[0] = rawMessage[0];
            header[1] = rawMessage[1];

            var type = rawMessage[2];

            var keepAliveId = rawMessage[5];

            var aditionalInfo01 = rawMessage[6];
            var aditionalInfo02 = rawMessage[7];

            var keepAliveBody = new byte[14];
            Array.Copy(rawMessage, 8, keepAliveBody, 0, keepAliveBody.Length);

            var footer = new byte[2];
            footer[0] = rawMessage[22];
            footer[1] = rawMessage[23];

            return new KeepAliveParsedMessage
            {
                Header = header,
                KeepAliveBody = keepAliveBody,
                AdditionalInfo02 = aditionalInfo02,
                AdditionalInfo01 = aditionalInfo01,
                Footer = footer,
                KeepAliveID = keepAliveId,
                Type = type
            };
        }
    }
}

/*
 * Builds the WCF binding that device clients use to reach a camera over SOAP. GetBinding stacks
 * three elements made by private helpers, and each helper writes a trace log entry: SOAP 1.1 text
 * encoding, username-over-transport security and HTTP transport. Only the logger is stored, so
 * each call returns a new, independent binding.
 */
using Microsoft.Extensions.Logging;
using System.Net;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Text;
using Telmelor.CameraLibraryOnvif.Components.Interfaces;

namespace Telmelor.CameraLibraryOnvif.Components
{
    internal class CommonComponents : ICommonComponents
    {
        private readonly ILogger<CommonComponents> _logger;

        public CommonComponents(ILogger<CommonComponents> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Builds the SOAP 1.1 binding with a WS-Security UsernameToken over HTTP
        /// </summary>
        /// <returns></returns>
        public CustomBinding GetBinding()
        {
            // Order matters: a CustomBinding needs the transport element last, with the encoding
            // and security elements above it.
            CustomBinding binding = new CustomBinding();
            binding.Elements.Add(GetTextMessageEncodingBindingElement());
            binding.Elements.Add(GetTransportSecurityBindingElement());
            binding.Elements.Add(GetTransportBindingElement());

            return binding;
        }

        /// <summary>
        /// Parametrize for http
        /// </summary>
        /// <returns></returns>
        private HttpTransportBindingElement GetTransportBindingElement()
        {
            _logger.LogTrace("Przygotowuję HttpTransportBindingElement");
            // Both size limits share one value, so a buffered response of up to that many bytes is
            // accepted without hitting the quota.
            return new HttpTransportBindingElement()
            {
                AuthenticationScheme = AuthenticationSchemes.Negotiate,
                KeepAliveEnabled = true,
                AllowCookies = true,
                MaxBufferPoolSize = 1073741824,
                MaxReceivedMessageSize = 1073741824,
                ProxyAuthenticationScheme = AuthenticationSchemes.Negotiate,
                TransferMode = TransferMode.Buffered
            };
        }

        /// <summary>
        /// Parametrize soap environment
        /// </summary>
        /// <returns></returns>
        private TransportSecurityBindingElement GetTransportSecurityBindingElement()
        {
            _logger.LogTrace("Przygotowuję TransportSecurityBindingElement");

            // The credentials set on the client's channel factory are sent in a WS-Security
            // UsernameToken header.
            var element = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
            // With the timestamp turned off, the security header carries only the UsernameToken
            // and no Timestamp element.
            element.IncludeTimestamp = false;
            element.MessageSecurityVersion = MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10;
            element.DefaultAlgorithmSuite = SecurityAlgorithmSuite.Default;
            return element;
        }

        /// <summary>
        /// Parametrize text message
        /// </summary>
        /// <returns></returns>
        private TextMessageEncodingBindingElement GetTextMessageEncodingBindingElement()
        {
            _logger.LogTrace("Przygotowuję TextMessageEncodingBindingElement");
            // Produces SOAP 1.1 envelopes; on .NET Core and later, Encoding.Default is UTF-8.
            return new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.Default);
        }
    }
}

/*
 * Holds the connection settings for one camera; components build the device endpoint from
 * IpAddress and Port and send Username and Password as credentials.
 */
namespace Telmelor.CameraLibraryOnvif.Models
{
    public class VisCameraParametrize
    {
        public string IpAddress { get; set; } = string.Empty;
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public int Port { get; set; } = 81;

        public string ProfileToken { get; set; } = "MainProfileToken";
        /// <summary>
        /// An ISO 8601 duration string; the default, PT1M, means one minute.
        /// </summary>
        public string DefaultTimeout { get; set; } = "PT1M";

        /// <summary>
        /// Sets the same defaults as the initializers: an empty address and credentials, and port
        /// 81.
        /// </summary>
        public VisCameraParametrize()
        {
            IpAddress = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            Port = 81;
            ProfileToken = "MainProfileToken";
            DefaultTimeout = "PT1M";

        }

        public VisCameraParametrize(string ipAddress, string username, string password, int port, string profileToken, string defaultTimeout)
        {
            IpAddress = ipAddress;
            Username = username;
            Password = password;
            Port = port;

            ProfileToken = profileToken;
            DefaultTimeout = defaultTimeout;
        }
    }
}

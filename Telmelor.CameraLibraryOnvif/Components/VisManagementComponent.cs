/*
 * Connects to one camera's device management service and writes its network setup to the log. Init
 * calls GetCameraConfiguration, which builds a DeviceClient from the shared SOAP binding and the
 * inherited connection settings and opens it. It then queries DNS, hostname, network interfaces
 * and network protocols in turn, and closes the channel. Errors are logged and rethrown there,
 * then caught in Init, which raises the connected event through Events only after a full success.
 * No channel is kept between calls; each Init opens and closes its own.
 */
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.ServiceModel;
using Telmelor.CameraLibraryOnvif.Components.Interfaces;
using Telmelor.CameraLibraryOnvif.Components.VisManagement.Events;
using Telmelor.CameraLibraryOnvif.Components.VisManagement.Events.Args;
using Telmelor.CameraLibraryOnvif.Models;

using DeviceMgmt;

using NetworkInterface = DeviceMgmt.NetworkInterface;

namespace Telmelor.CameraLibraryOnvif.Components
{
    public sealed class VisManagementComponent : BaseComponent, IVisManagementComponent
    {
        private readonly ILogger<VisManagementComponent> _logger;
        private readonly ICommonComponents? _commonComponents;

        /// <summary>
        /// The public field and the Events property share one instance, so handlers attached
        /// through either one are raised by Init.
        /// </summary>
        public VisManagementComponentEvents _events = new VisManagementComponentEvents();

        public VisManagementComponentEvents Events
        {
            get => this._events;
            // Assigning null installs a fresh, empty event set, so Init never reaches a null
            // Events.
            set => this._events = value ?? new VisManagementComponentEvents();
        }

        public ComponentType ComponentType { get;  } = ComponentType.Management;

        public VisManagementComponent(ILogger<VisManagementComponent> logger, ICommonComponents commonComponents, VisCameraParametrize cameraParametrize) : base(cameraParametrize)
        {
            _logger= logger;
            _commonComponents = commonComponents;
        }

        /// <summary>
        /// Builds a new, unopened client on each call; the credentials go on the channel factory
        /// and travel in the UsernameToken header that the binding configures.
        /// </summary>
        private DeviceClient GetClient()
        {       
            DeviceClient client = new DeviceClient(_commonComponents?.GetBinding(), GetEndpointAddress(_cameraParametrize.IpAddress, _cameraParametrize.Port));
            client.ChannelFactory.Credentials.UserName.UserName = _cameraParametrize.Username;
            client.ChannelFactory.Credentials.UserName.Password = _cameraParametrize.Password;

            return client;
        }

        /// <summary>
        /// Any exception is reduced to its message on debug output and is not rethrown, so a caller
        /// learns of a failure only because the connected event does not fire.
        /// </summary>
        public async Task Init()
        {
            try
            {
                await GetCameraConfiguration();
                // GetCameraConfiguration logs its own errors and rethrows them, so this event fires
                // only when every camera query succeeded.
                Events.HandlerComponentConnected(this, new ComponentConnectedArgs(this.ComponentType));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        #region Management methods from the device
        /// <summary>
        /// The four queries run in a fixed order on one channel after OpenAsync. The first one to
        /// fail stops the rest, and the finally block still runs.
        /// </summary>
        private async Task GetCameraConfiguration()
        {
            using (DeviceClient connection = GetClient())
            {
                try
                {
                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] connecting");
                    await connection.OpenAsync();

                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] query GetDNSAsync");
                    var dnsData = await connection.GetDNSAsync();
                    // Only DNSManual entries are logged; a camera taking its DNS from DHCP sends
                    // none, which logs as an empty list.
                    var dnsLog = (dnsData.DNSManual ?? Array.Empty<IPAddress>()).Select(data => $"Type: {data.Type}, IPv4: {data.IPv4Address}, IPv6: {data.IPv6Address}");
                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] result GetDNSAsync -> " + String.Join(";", dnsLog));

                    var hostnameData = await connection.GetHostnameAsync();
                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] result GetHostnameAsync -> " + hostnameData.Name);

                    var networkData = await connection.GetNetworkInterfacesAsync();
                    // Info, Link and Link.OperSettings are optional; what a camera leaves out logs
                    // as empty.
                    var networkDataLog = networkData.NetworkInterfaces.Select(item => $"Name: {item.Info?.Name}, HwAddress {item.Info?.HwAddress}, MTU: {item.Info?.MTU}, Speed: {item.Link?.OperSettings?.Speed}, AutoNegotiation: {item.Link?.OperSettings?.AutoNegotiation}, Duplex: {item.Link?.OperSettings?.Duplex}, InterfaceType: {item.Link?.InterfaceType}");
                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] result GetNetworkInterfacesAsync -> " + String.Join(";", networkDataLog));

                    var protocolData = await connection.GetNetworkProtocolsAsync();
                    // Port is an array for each protocol, joined with commas; a protocol on ports
                    // 80 and 8080 logs as Ports: 80,8080.
                    var protocolDataLog = protocolData.NetworkProtocols.Select(item => $"Name: {item.Name}, Enabled: {item.Enabled}, Ports: {String.Join(',', item.Port)}");
                    _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] result GetNetworkProtocolsAsync -> " + String.Join(";", protocolDataLog));



                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Camera [" + _cameraParametrize.IpAddress + "] -> GetCameraConfiguration");
                    // Rethrows with the original stack, so Init sees the failure and skips the
                    // connected event.
                    throw;
                }
                finally
                {
                    // Runs on success and on failure alike, logging the channel state that was
                    // reached.
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                    // Only an opened channel is closed here; a channel in any other state is left
                    // to the client's disposal at the end of the using block.
                    if (connection.State == CommunicationState.Opened)
                    {
                        _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] disconecting");
                        await connection.CloseAsync();
                        _logger.LogInformation("Camera [" + _cameraParametrize.IpAddress + "] disconected");
                    }
                }
    
            }
        }
        #endregion

        #region Utils
        /// <summary>
        /// Create a endpoint address to connection to camera
        /// </summary>
        /// <param name="ipAddress">IP camera</param>
        /// <param name="port">Port camera</param>
        /// <returns></returns>
        private static EndpointAddress GetEndpointAddress(string ipAddress, int port)
        {
            return new EndpointAddress($"http://{ipAddress}:{port}/onvif/device_service");
        }
        #endregion
    }
}

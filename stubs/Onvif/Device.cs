// Stands in for the svcutil-generated client of the ONVIF device-management service
// (ver10/device/wsdl): only the four network queries and the data Telmelor.CameraLibraryOnvif (008)
// reads, as document/literal SOAP with the XmlSerializer, following the ONVIF schema.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace DeviceMgmt
{
    internal static class Ns
    {
        public const string Device = "http://www.onvif.org/ver10/device/wsdl";
        public const string Schema = "http://www.onvif.org/ver10/schema";
    }

    [ServiceContract(Namespace = Ns.Device, ConfigurationName = "DeviceMgmt.Device")]
    public interface Device
    {
        [OperationContract(Action = Ns.Device + "/GetDNS", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetDNSResponse> GetDNSAsync(GetDNSRequest request);

        [OperationContract(Action = Ns.Device + "/GetHostname", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetHostnameResponse> GetHostnameAsync(GetHostnameRequest request);

        [OperationContract(Action = Ns.Device + "/GetNetworkInterfaces", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request);

        [OperationContract(Action = Ns.Device + "/GetNetworkProtocols", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request);
    }

    public class DeviceClient : ClientBase<Device>, Device
    {
        public DeviceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The svcutil client also has CloseAsync; here only OpenAsync exists, so closing goes
        /// through ClientBase.
        /// </summary>
        public virtual Task OpenAsync()
        {
            ICommunicationObject communication = this;
            return Task.Factory.FromAsync(communication.BeginOpen, communication.EndOpen, null);
        }

        public Task<GetDNSResponse> GetDNSAsync(GetDNSRequest request) => Channel.GetDNSAsync(request);
        public async Task<DNSInformation> GetDNSAsync() => (await GetDNSAsync(new GetDNSRequest())).DNSInformation;

        public Task<GetHostnameResponse> GetHostnameAsync(GetHostnameRequest request) => Channel.GetHostnameAsync(request);
        public async Task<HostnameInformation> GetHostnameAsync() => (await GetHostnameAsync(new GetHostnameRequest())).HostnameInformation;

        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(GetNetworkInterfacesRequest request) => Channel.GetNetworkInterfacesAsync(request);
        public Task<GetNetworkInterfacesResponse> GetNetworkInterfacesAsync() => GetNetworkInterfacesAsync(new GetNetworkInterfacesRequest());

        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(GetNetworkProtocolsRequest request) => Channel.GetNetworkProtocolsAsync(request);
        public Task<GetNetworkProtocolsResponse> GetNetworkProtocolsAsync() => GetNetworkProtocolsAsync(new GetNetworkProtocolsRequest());
    }

    #region Messages
    [MessageContract(WrapperName = "GetDNS", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetDNSRequest
    {
    }

    [MessageContract(WrapperName = "GetDNSResponse", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetDNSResponse
    {
        [MessageBodyMember(Namespace = Ns.Device, Order = 0)]
        public DNSInformation DNSInformation;
    }

    [MessageContract(WrapperName = "GetHostname", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetHostnameRequest
    {
    }

    [MessageContract(WrapperName = "GetHostnameResponse", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetHostnameResponse
    {
        [MessageBodyMember(Namespace = Ns.Device, Order = 0)]
        public HostnameInformation HostnameInformation;
    }

    [MessageContract(WrapperName = "GetNetworkInterfaces", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetNetworkInterfacesRequest
    {
    }

    [MessageContract(WrapperName = "GetNetworkInterfacesResponse", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetNetworkInterfacesResponse
    {
        [MessageBodyMember(Namespace = Ns.Device, Order = 0)]
        [XmlElement("NetworkInterfaces")]
        public NetworkInterface[] NetworkInterfaces;
    }

    [MessageContract(WrapperName = "GetNetworkProtocols", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetNetworkProtocolsRequest
    {
    }

    [MessageContract(WrapperName = "GetNetworkProtocolsResponse", WrapperNamespace = Ns.Device, IsWrapped = true)]
    public class GetNetworkProtocolsResponse
    {
        [MessageBodyMember(Namespace = Ns.Device, Order = 0)]
        [XmlElement("NetworkProtocols")]
        public NetworkProtocol[] NetworkProtocols;
    }
    #endregion

    #region Schema types (ver10/schema)
    [XmlType(Namespace = Ns.Schema)]
    public class DNSInformation
    {
        [XmlElement(Order = 0)]
        public bool FromDHCP { get; set; }
        /// <summary>
        /// The schema's SearchDomain and DNSFromDHCP elements are absent here, so DNS servers
        /// obtained by DHCP are never read.
        /// </summary>
        [XmlElement("DNSManual", Order = 1)]
        public IPAddress[] DNSManual { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class IPAddress
    {
        [XmlElement(Order = 0)]
        public IPType Type { get; set; }
        [XmlElement(Order = 1)]
        public string IPv4Address { get; set; }
        [XmlElement(Order = 2)]
        public string IPv6Address { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public enum IPType
    {
        IPv4,
        IPv6,
    }

    [XmlType(Namespace = Ns.Schema)]
    public class HostnameInformation
    {
        [XmlElement(Order = 0)]
        public bool FromDHCP { get; set; }
        [XmlElement(Order = 1)]
        public string Name { get; set; }
    }

    /// <summary>
    /// The schema's IPv4 and IPv6 configuration elements are absent here, so an interface's
    /// addresses are not read.
    /// </summary>
    [XmlType(Namespace = Ns.Schema)]
    public class NetworkInterface
    {
        [XmlElement(Order = 0)]
        public bool Enabled { get; set; }
        [XmlElement(Order = 1)]
        public NetworkInterfaceInfo Info { get; set; }
        [XmlElement(Order = 2)]
        public NetworkInterfaceLink Link { get; set; }
        [XmlAttribute]
        public string token { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class NetworkInterfaceInfo
    {
        [XmlElement(Order = 0)]
        public string Name { get; set; }
        [XmlElement(Order = 1)]
        public string HwAddress { get; set; }
        /// <summary>
        /// Optional in the schema, but with no MTUSpecified flag here, so an interface that omits
        /// it reads as 0.
        /// </summary>
        [XmlElement(Order = 2)]
        public int MTU { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class NetworkInterfaceLink
    {
        [XmlElement(Order = 0)]
        public NetworkInterfaceConnectionSetting AdminSettings { get; set; }
        [XmlElement(Order = 1)]
        public NetworkInterfaceConnectionSetting OperSettings { get; set; }
        [XmlElement(Order = 2)]
        public int InterfaceType { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class NetworkInterfaceConnectionSetting
    {
        [XmlElement(Order = 0)]
        public bool AutoNegotiation { get; set; }
        [XmlElement(Order = 1)]
        public int Speed { get; set; }
        [XmlElement(Order = 2)]
        public Duplex Duplex { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public enum Duplex
    {
        Full,
        Half,
    }

    [XmlType(Namespace = Ns.Schema)]
    public class NetworkProtocol
    {
        [XmlElement(Order = 0)]
        public NetworkProtocolType Name { get; set; }
        [XmlElement(Order = 1)]
        public bool Enabled { get; set; }
        [XmlElement("Port", Order = 2)]
        public int[] Port { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public enum NetworkProtocolType
    {
        HTTP,
        HTTPS,
        RTSP,
    }
    #endregion
}

// Stands in for the svcutil-generated client of the ONVIF PTZ service (ver20/ptz/wsdl): only the
// operations and data types Telmelor.CameraLibraryOnvif (008) calls, as document/literal SOAP with
// the XmlSerializer, so the messages follow the ONVIF schema (names, namespaces, element order).
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Ptz
{
    internal static class Ns
    {
        public const string Ptz = "http://www.onvif.org/ver20/ptz/wsdl";
        public const string Schema = "http://www.onvif.org/ver10/schema";
    }

    [ServiceContract(Namespace = Ns.Ptz, ConfigurationName = "Ptz.PTZ")]
    public interface PTZ
    {
        [OperationContract(Action = Ns.Ptz + "/GetPresets", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request);

        [OperationContract(Action = Ns.Ptz + "/ContinuousMove", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<ContinuousMoveResponse> ContinuousMoveAsync(ContinuousMoveRequest request);

        [OperationContract(Action = Ns.Ptz + "/Stop", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<StopResponse> StopAsync(StopRequest request);

        [OperationContract(Action = Ns.Ptz + "/GotoHomePosition", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GotoHomePositionResponse> GotoHomePositionAsync(GotoHomePositionRequest request);

        [OperationContract(Action = Ns.Ptz + "/SetPreset", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<SetPresetResponse> SetPresetAsync(SetPresetRequest request);

        [OperationContract(Action = Ns.Ptz + "/GotoPreset", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<GotoPresetResponse> GotoPresetAsync(GotoPresetRequest request);
    }

    public class PTZClient : ClientBase<PTZ>, PTZ
    {
        public PTZClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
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

        public Task<GetPresetsResponse> GetPresetsAsync(GetPresetsRequest request) => Channel.GetPresetsAsync(request);
        public Task<GetPresetsResponse> GetPresetsAsync(string ProfileToken) => GetPresetsAsync(new GetPresetsRequest { ProfileToken = ProfileToken });

        public Task<ContinuousMoveResponse> ContinuousMoveAsync(ContinuousMoveRequest request) => Channel.ContinuousMoveAsync(request);
        public Task<ContinuousMoveResponse> ContinuousMoveAsync(string ProfileToken, PTZSpeed Velocity, string Timeout) =>
            ContinuousMoveAsync(new ContinuousMoveRequest { ProfileToken = ProfileToken, Velocity = Velocity, Timeout = Timeout });

        public Task<StopResponse> StopAsync(StopRequest request) => Channel.StopAsync(request);
        public Task<StopResponse> StopAsync(string ProfileToken, bool PanTilt, bool Zoom) =>
            StopAsync(new StopRequest { ProfileToken = ProfileToken, PanTilt = PanTilt, Zoom = Zoom });

        public Task<GotoHomePositionResponse> GotoHomePositionAsync(GotoHomePositionRequest request) => Channel.GotoHomePositionAsync(request);
        public Task<GotoHomePositionResponse> GotoHomePositionAsync(string ProfileToken, PTZSpeed Speed) =>
            GotoHomePositionAsync(new GotoHomePositionRequest { ProfileToken = ProfileToken, Speed = Speed });

        /// <summary>
        /// svcutil also generates an overload taking the profile token, preset name and preset
        /// token; only the request form exists here.
        /// </summary>
        public Task<SetPresetResponse> SetPresetAsync(SetPresetRequest request) => Channel.SetPresetAsync(request);

        public Task<GotoPresetResponse> GotoPresetAsync(GotoPresetRequest request) => Channel.GotoPresetAsync(request);
        public Task<GotoPresetResponse> GotoPresetAsync(string ProfileToken, string PresetToken, PTZSpeed Speed) =>
            GotoPresetAsync(new GotoPresetRequest { ProfileToken = ProfileToken, PresetToken = PresetToken, Speed = Speed });
    }

    #region Messages
    [MessageContract(WrapperName = "GetPresets", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GetPresetsRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
    }

    [MessageContract(WrapperName = "GetPresetsResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GetPresetsResponse
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        [XmlElement("Preset")]
        public PTZPreset[] Preset;
    }

    [MessageContract(WrapperName = "ContinuousMove", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class ContinuousMoveRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 1)]
        public PTZSpeed Velocity;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 2)]
        [XmlElement(DataType = "duration")]
        public string Timeout;
    }

    [MessageContract(WrapperName = "ContinuousMoveResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class ContinuousMoveResponse
    {
    }

    [MessageContract(WrapperName = "Stop", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class StopRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 1)]
        public bool PanTilt;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 2)]
        public bool Zoom;
    }

    [MessageContract(WrapperName = "StopResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class StopResponse
    {
    }

    [MessageContract(WrapperName = "GotoHomePosition", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GotoHomePositionRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 1)]
        public PTZSpeed Speed;
    }

    [MessageContract(WrapperName = "GotoHomePositionResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GotoHomePositionResponse
    {
    }

    [MessageContract(WrapperName = "SetPreset", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class SetPresetRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 1)]
        public string PresetName;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 2)]
        public string PresetToken;
    }

    [MessageContract(WrapperName = "SetPresetResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class SetPresetResponse
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string PresetToken;
    }

    [MessageContract(WrapperName = "GotoPreset", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GotoPresetRequest
    {
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 0)]
        public string ProfileToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 1)]
        public string PresetToken;
        [MessageBodyMember(Namespace = Ns.Ptz, Order = 2)]
        public PTZSpeed Speed;
    }

    [MessageContract(WrapperName = "GotoPresetResponse", WrapperNamespace = Ns.Ptz, IsWrapped = true)]
    public class GotoPresetResponse
    {
    }
    #endregion

    #region Schema types (ver10/schema)
    [XmlType(Namespace = Ns.Schema)]
    public class PTZSpeed
    {
        [XmlElement(Order = 0)]
        public Vector2D PanTilt { get; set; }
        [XmlElement(Order = 1)]
        public Vector1D Zoom { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class PTZVector
    {
        [XmlElement(Order = 0)]
        public Vector2D PanTilt { get; set; }
        [XmlElement(Order = 1)]
        public Vector1D Zoom { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class Vector2D
    {
        [XmlAttribute]
        public float x { get; set; }
        [XmlAttribute]
        public float y { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string space { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class Vector1D
    {
        [XmlAttribute]
        public float x { get; set; }
        [XmlAttribute(DataType = "anyURI")]
        public string space { get; set; }
    }

    [XmlType(Namespace = Ns.Schema)]
    public class PTZPreset
    {
        [XmlElement(Order = 0)]
        public string Name { get; set; }
        [XmlElement(Order = 1)]
        public PTZVector PTZPosition { get; set; }
        [XmlAttribute]
        public string token { get; set; }
    }
    #endregion
}

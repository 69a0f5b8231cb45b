/*
 * Groups the per-area device event containers into one object that library users subscribe
 * through, for example Device.DeviceConnected or Microphone.RequestVoice. Every container is
 * created when the object is, so a fresh instance never has a null area. Each setter stores the
 * given container and replaces null with a new empty one, so reading an area after any assignment
 * never gives null.
 */
using Telmelor.Library.Event.Audio;
using Telmelor.Library.Event.Common;
using Telmelor.Library.Event.ControlUnit;
using Telmelor.Library.Event.Device;
using Telmelor.Library.Event.Microphone;
using Telmelor.Library.Event.NFC;
using Telmelor.Library.Event.SingIn;
using Telmelor.Library.Event.Voting;

namespace Telmelor.Library.Event
{
    public class DeviceLibraryEvent
    {
        /// <summary>
        /// Assigning a container replaces the whole object: handlers attached to the previous
        /// container stay with that instance and are no longer reached through this property.
        /// </summary>
        public DeviceAudioEvents Audio { get => _audio; set => _audio = value ?? new DeviceAudioEvents(); }
        public DeviceVotingEvents Voting { get => _voting; set => _voting = value ?? new DeviceVotingEvents(); }
        public DeviceEvents Device { get => _device; set => _device = value ?? new DeviceEvents(); }
        public DeviceSingInEvents Signin { get => _signin; set => _signin = value ?? new DeviceSingInEvents(); }
        public DeviceNFCEvents Nfc { get => _nfc; set => _nfc = value ?? new DeviceNFCEvents(); }
        public DeviceMicrophoneEvents Microphone { get => _microphone; set => _microphone = value ?? new DeviceMicrophoneEvents(); }
        public DeviceControlUnitEvents ControlUnit { get => _controlUnit; set => _controlUnit = value ?? new DeviceControlUnitEvents(); }
        public DeviceCommonEvents Common { get => _common; set => _common = value ?? new DeviceCommonEvents(); }

        private DeviceAudioEvents _audio = new DeviceAudioEvents();
        private DeviceVotingEvents _voting = new DeviceVotingEvents();
        private DeviceEvents _device = new DeviceEvents();
        private DeviceSingInEvents _signin = new DeviceSingInEvents();
        private DeviceNFCEvents _nfc = new DeviceNFCEvents();
        private DeviceMicrophoneEvents _microphone = new DeviceMicrophoneEvents();
        private DeviceControlUnitEvents _controlUnit = new DeviceControlUnitEvents();
        private DeviceCommonEvents _common = new DeviceCommonEvents();
    }
}

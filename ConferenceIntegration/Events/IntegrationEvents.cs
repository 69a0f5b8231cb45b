/*
 * Groups the device, ralreRo, app and microphone event hubs in one object for subscribers. Each
 * setter swaps a null for a fresh empty hub, so the getters never return null and callers can
 * subscribe without checks.
 */
using ConferenceIntegration.Events.App;
using ConferenceIntegration.Events.Device;
using ConferenceIntegration.Events.ralreRo;
using ConferenceIntegration.Events.Microphone;

namespace ConferenceIntegration.Events
{
    public class IntegrationEvents
    {
        private DeviceEvents _devices = new();
        public DeviceEvents Device
        {
            get => _devices; 
            // Assigning replaces the whole hub, so handlers attached to the previous instance stop
            // receiving events raised through this property.
            set 
            {
                if (value == null)
                    _devices = new DeviceEvents();
                else
                    _devices = value;
            }
        }

        private ralreRoEvents _ralreRo = new();
        public ralreRoEvents Ralrero
        {
            get => _ralreRo;
            set
            {
                if (value == null)
                    _ralreRo = new ralreRoEvents();
                else
                    _ralreRo = value;
            }
        }

        private AppEvents _app = new();
        public AppEvents AppEvents
        {
            get => _app;
            set
            {
                if(value == null)
                    _app = new AppEvents();
                else
                    _app = value;   
            }
        }

        private MicrophoneEvents _microphone = new();

        public MicrophoneEvents Microphone
        {
            get => _microphone;
            set
            {
                if (value == null)
                    _microphone = new MicrophoneEvents();
                else
                    _microphone = value;   
            }
        }

    }
}

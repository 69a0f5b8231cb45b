/*
 * Holds camera state: user, camera and microphone assignment lists, auto and manual current-camera
 * state, participant lists, the current camera and an event hub. AvailableCameras is rebuilt from
 * AllCams on each read, and the constructor hooks AllCams so any change to it raises
 * PropertyChanged for AvailableCameras, making bindings read the fresh list.
 */
using ConferenceIntegration.Events.Camera;
using ConferenceIntegration.Services.CameraControl.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ConferenceIntegration.Models.Camera
{
    public class CameraInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ObservableCollection<CameraUserItem> Data = new();
        public ObservableCollection<CameraItem> AllCams = new();
        public ObservableCollection<CameraMicrophoneItem> CameraMicrophone = new();
        public ObservableCollection<CameraAvailableItem> AvailableCameras
        {
            get
            {
                // One entry per distinct IP, in first-seen order, numbered from 0: cameras with
                // IPs A, B, A give No 0 for A and No 1 for B.
                CameraAvailableItem[] c = AllCams.DistinctBy(cam => cam.AdressIp).Select((cam, index) => new CameraAvailableItem
                {
                    IpAddress = cam.AdressIp,
                    IsEnabled = true,
                    No = index
                }).ToArray();

                // Each read creates new item instances, so changes made to a returned item, such
                // as IsEnabled, are gone on the next read.
                return new ObservableCollection<CameraAvailableItem>(c);
            }
        }
        /// <summary>
        /// Auto and manual state share the CameraInfoAuto type but are separate instances that
        /// never change, so bindings to them stay valid.
        /// </summary>
        public CameraInfoAuto CameraAuto { get; private set; } = new CameraInfoAuto();
        public CameraInfoAuto CameraManual { get; private set; } = new CameraInfoAuto();

        /// <summary>
        /// SynchronizedCollection locks around each single call such as Add or Remove, letting
        /// several threads change these lists.
        /// </summary>
        internal SynchronizedCollection<ParticipantItem> Charimans = new();
        internal SynchronizedCollection<ParticipantItem> Participants = new();
        internal SynchronizedCollection<ParticipantItem> Prio = new();
        internal CurrentCameraItem CurrentCameraItem = new();

        private CameraControlServiceEvents _events = new();
        public CameraControlServiceEvents Events { get => _events; }

        public CameraInfo()
        {
            // Without this hook AvailableCameras would never report a change, because it has no
            // setter of its own.
            AllCams.CollectionChanged += AllCams_CollectionChanged;
        }

        private void AllCams_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(AvailableCameras));
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using SuperSimpleTcp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Timers;
using Telmelor.Library.Event;
using Telmelor.Library.Event.Common.Args;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;
using Telmelor.Library.Receiver.Events.Audio.Args;
using Telmelor.Library.Receiver.Events.Common.Args;
using Telmelor.Library.Receiver.Events.ControlUnit.Args;
using Telmelor.Library.Receiver.Events.Microphone.Args;
using Telmelor.Library.Receiver.Events.NFC.Args;
using Telmelor.Library.Receiver.Events.Singin.Args;
using Telmelor.Library.Receiver.Events.Voting.Args;
using Telmelor.Library.Receiver.Interfaces;
using Telmelor.Library.HandShake.Events.Args;
using Telmelor.Library.HandShake.Interface;
using Telmelor.Library.Online.Interface;
using Telmelor.Library.Sender.Interface;
using Telmelor.Library.SenderManager.Events.Args;
using Telmelor.Library.SenderManager.Interface;
using Telmelor.Library.VoteMicrophoneManager.Events.Args;
using Telmelor.Library.VoteMicrophoneManager.Interface;
using Telmelor.Library.WirelessDiagnosticsData.Interface;
using BatteryStatusArgs = Telmelor.Library.Receiver.Events.ControlUnit.Args.BatteryStatusArgs;
using OnlineStatusArgs = Telmelor.Library.Receiver.Events.ControlUnit.Args.OnlineStatusArgs;

namespace Telmelor.Library
{
    internal sealed class TelmelorDevice : ITelmelorDevice
    {
        private readonly System.Timers.Timer timeSynchronizeTimer;

        private const int Port = 10166;
        private SimpleTcpClient Client;
        private readonly ILogger<TelmelorDevice> _logger;
        private readonly IConfiguration _configuration;
        private readonly ITelmelorReceiver _receiver;
        private readonly ITelmelorSender _sender;
        private readonly ITelmelorSenderManager _senderManager;
        private readonly ITelmelorOnlineStatus _onlineStatus;
        private readonly ITelmelorWirelessDiagnosticsData _wirelessDiagnosticsData;
        private readonly ITelmelorVoteMicrophoneManager _telmelorVoteMicrophoneManager;
        private readonly ITelmelorHandShake _handShake;
        /// <summary>
        /// Assigning null installs a fresh event hub instead, so Events is never null. A
        /// replacement hub does not carry the DeviceReady subscription made in the constructor.
        /// </summary>
        public Event.DeviceLibraryEvent Events
        {
            get => _events;
            set
            {
                if (value == null)
                {
                    _events = new DeviceLibraryEvent();
                }
                else
                {
                    _events = value;
                }
            }
        }
        private DeviceLibraryEvent _events = new DeviceLibraryEvent();
        /// <summary>
        /// Microphones still awaiting logout during a disconnect sequence. Entries are consumed one
        /// per completed logout send.
        /// </summary>
        private List<int> MicrophoneToLogout = new List<int>();
        /// <summary>
        /// Type of the queued telegram being written, so Events_DataSent can tell it from a
        /// handshake reply; null outside Events_RequestSendCommand.
        /// </summary>
        private TelegramSendType? SendingTelegramType;
        private bool DeviceReady = false;
        private bool ToDisconnect = false;
        private bool ToDisabledNFC = false;
        
        
        private string AdressIP = string.Empty;
        private ControlUnitModel ControlUnitModel = ControlUnitModel.VISDCP1000;
        private DeviceState ActualState = DeviceState.Disconnected;
        private DeviceState DesireState = DeviceState.Disconnected;
        /// <summary>
        /// Pause in milliseconds after a failed connect attempt. ConnectAttempt counts failures
        /// since the last ready device.
        /// </summary>
        private int IntervalBeetwenConnectAttempt = 1000;
        private int ConnectAttempt = 0;
        public TelmelorDevice(
            ILogger<TelmelorDevice> logger,
            ITelmelorReceiver receiver,
            ITelmelorSender sender,
            ITelmelorSenderManager senderManager,
            ITelmelorOnlineStatus onlineStatus,
            ITelmelorWirelessDiagnosticsData wirelessDiagnosticsData,
            ITelmelorVoteMicrophoneManager telmelorVoteMicrophoneManager,
            ITelmelorHandShake handShake,
            IConfiguration configuration)
        {
            _logger = logger;
            _receiver = receiver;
            _sender = sender;
            _senderManager = senderManager;
            _onlineStatus = onlineStatus;
            _wirelessDiagnosticsData = wirelessDiagnosticsData;
            _telmelorVoteMicrophoneManager = telmelorVoteMicrophoneManager;
            _handShake = handShake;
            _configuration = configuration;


            
            Events.Device.DeviceReady += Events_DeviceReady;
            _receiver.Events.Microphone.RequestVoice += Events_RequestVoice;
            _receiver.Events.Microphone.RequestEndTalk += Events_RequestEndTalk;
            _receiver.Events.Microphone.RequestCloseMicrophone += Events_RequestCloseMicrophone;
            _receiver.Events.Microphone.RequestOpenMicrophone += Events_RequestOpenMicrophone;
            _receiver.Events.Microphone.CharimanRequestAllOff += Events_CharimanRequestAllOff;
            _receiver.Events.Microphone.RequestFormalApplication += Microphone_RequestFormalApplication;
            _receiver.Events.Microphone.RequestAdVocem += Microphone_RequestAdVocem;
            _receiver.Events.Microphone.MicrophonesMuted += Microphone_MicrophonesMuted;
            _receiver.Events.Microphone.MicrophonesUnmuted += Microphone_MicrophonesUnmuted;
            _receiver.Events.Microphone.ChairmanGiveVoice += Events_ChairmanGiveVoice;
            _receiver.Events.Nfc.NfcCardReadRequest += Events_NfcCardReadRequest;
            _receiver.Events.Nfc.NfcCardEjected += Nfc_NfcCardEjected;
            _receiver.Events.Nfc.NfcCardReRead += Nfc_NfcCardReRead;
            _receiver.Events.Voting.VoteResultRequest += Events_VoteResultRequest;
            _receiver.Events.Voting.VoteDisabled += Events_VoteDisabled;
            _receiver.Events.Voting.VoteEnabled += Events_VoteEnabled;
            _receiver.Events.Voting.ConfirmedVoteStart += Events_ConfirmedVoteStart;
            _receiver.Events.Voting.ConfirmVoteWithdrawIntoMeeting += Events_ConfirmVoteWithdrawIntoMeeting;
            _receiver.Events.Audio.DelegateSpeakersStatus += Events_DelegateSpeakersStatus;
            _receiver.Events.Audio.UnitVolumeLineOut += Events_UnitVolumeLineOut;
            _receiver.Events.Audio.VolumeLineIn += Events_VolumeLineIn;
            _receiver.Events.Audio.VolumeLineOut += Events_VolumeLineOut;
            _receiver.Events.Audio.Alt += Events_Alt;
            _receiver.Events.Audio.Bass += Events_Bass;
            _receiver.Events.Audio.EqualizerGain += Events_EqualizerGain;
            _receiver.Events.Audio.EqualizerVoicePreset += Events_EqualizerVoicePreset;
            _receiver.Events.Audio.DspChannelConfiguration += Events_DspChannelConfiguration;
            _receiver.Events.SingIn.ConfirmSignInStart += Events_ConfirmSignInStart;
            _receiver.Events.SingIn.SingInResponse += Events_SingInResponse;
            _receiver.Events.SingIn.SetupSignInMode += Events_SetupSignInMode;
            _receiver.Events.ControlUnit.SetupConferenceMode += Events_SetupConferenceMode;
            _receiver.Events.ControlUnit.ConferenceMode += Events_ConferenceMode;
            _receiver.Events.ControlUnit.HandShakeReveice += Events_HandShakeReveice;
            _receiver.Events.ControlUnit.SpeakersAmount += Events_SpeakersAmount;
            _receiver.Events.ControlUnit.ControlUnitLanguage += Events_ControlUnitLanguage;
            _receiver.Events.ControlUnit.ReceiveCurrentConfiguration += Events_ReceiveCurrentConfiguration;
            _receiver.Events.ControlUnit.HideMicrophoneFirmwareCompleted += Events_HideMicrophoneFirmwareCompleted;
            _receiver.Events.ControlUnit.ShowMicrophoneFirmwareCompleted += Events_ShowMicrophoneFirmwareCompleted;
            _receiver.Events.ControlUnit.OnlineStatus += Events_OnlineStatus;
            _receiver.Events.ControlUnit.BatteryStatus += Events_BatteryStatus;
            _receiver.Events.ControlUnit.SignalStrength += Events_SignalStrength;
            _receiver.Events.Common.AnyTelegramReceive += Events_AnyTelegramReceive;
            _telmelorVoteMicrophoneManager.Events.ActivateMicrophoneVoteRequest += Events_ActivateMicrophoneVoteRequest;
            _telmelorVoteMicrophoneManager.Events.DeactivateMicrophoneVoteRequest += Events_DeactivateMicrophoneVoteRequest;
            _senderManager.Events.RequestSendCommand += Events_RequestSendCommand;
            _handShake.Events.MissingDeviceHandShakes += Events_MissingDeviceHandShakes;
            _handShake.Events.ReSendStartupCommand += Events_ReSendStartupCommand;
            _handShake.Events.ForceDisconnect += Events_ForceDisconnect;
            // Enabled is set to true here, so the timer runs from construction. It fires every
            // 300000 ms (5 minutes). The elapsed handler sends nothing until a connection exists.
            timeSynchronizeTimer = new System.Timers.Timer();
            timeSynchronizeTimer.Enabled = true;
            timeSynchronizeTimer.AutoReset = true;
            timeSynchronizeTimer.Interval = TimeSpan.FromMinutes(5).TotalMilliseconds;
            timeSynchronizeTimer.Elapsed += TimeSynchronizeTimer_Elapsed;
        }

        private void Events_ChairmanGiveVoice(object sender, Telmelor.Library.Receiver.Events.Microphone.Args.ChairmanGiveVoiceArgs e)
        {
            Events.Microphone.HandlerChairmanGiveVoice(this, new Telmelor.Library.Event.Microphone.Args.ChairmanGiveVoiceArgs(microphoneId: e.MicrophoneId));
        }

        private void Microphone_MicrophonesUnmuted(object sender, Telmelor.Library.Receiver.Events.Microphone.Args.MicrophonesUnmutedArgs e)
        {
            Events.Microphone.HandlerUnMuted(this, new Event.Microphone.Args.UnmutedArgs());
        }

        private void Microphone_MicrophonesMuted(object sender, Telmelor.Library.Receiver.Events.Microphone.Args.MicrophonesMutedArgs e)
        {
            Events.Microphone.HandlerMuted(this, new Event.Microphone.Args.MutedArgs());
        }

        /// <summary>
        /// Replaces the client on every call, including from the reconnect path. Statistics start
        /// from zero and handlers are attached exactly once to the new instance. 100 s gives 100000
        /// ms for the lost-connection check, the idle check and the read timeout. The idle-server
        /// timeout is 60000 ms. OS-level TCP keepalives stay off; liveness comes from the device
        /// handshake.
        /// </summary>
        public void ParametrizeConnection()
        {
            Client = new SimpleTcpClient(IPAddress.Parse(AdressIP), _configuration.GetValue<int>("Device:Port", Port));
            Client.Logger = (obj) => _logger.LogTrace(obj);
            Client.Keepalive.EnableTcpKeepAlives = false;
            Client.Keepalive.TcpKeepAliveInterval = 10;
            Client.Keepalive.TcpKeepAliveRetryCount = 10;
            Client.Settings.UseAsyncDataReceivedEvents = true;
            Client.Settings.StreamBufferSize = 1000;
            Client.Settings.ConnectionLostEvaluationIntervalMs = Convert.ToInt32(TimeSpan.FromSeconds(100).TotalMilliseconds);
            Client.Settings.IdleServerEvaluationIntervalMs = Convert.ToInt32(TimeSpan.FromSeconds(100).TotalMilliseconds);
            Client.Settings.IdleServerTimeoutMs = Convert.ToInt32(TimeSpan.FromSeconds(60).TotalMilliseconds);
            Client.Settings.ReadTimeoutMs = Convert.ToInt32(TimeSpan.FromSeconds(100).TotalMilliseconds);
            Client.Settings.UseAsyncDataReceivedEvents = true;
            Client.Statistics.Reset();
            // Unsubscribing before subscribing keeps a repeated call on the same instance from
            // attaching duplicate handlers.
            UnsubscribeTcpEvents();
            SubscribeTcpEvents();
        }

        private void Events_SingInResponse(object sender, SingInResponseArgs e)
        {
            Events.Signin.HandlerSignInResponse(this, new Telmelor.Library.Event.SingIn.Args.SignInResponseArgs(microphoneID: e.MicrophoneID));
        }

        /// <summary>
        /// A sign-in start confirmation also re-queues the startup command, but only on a live
        /// connection.
        /// </summary>
        private void Events_ConfirmSignInStart(object sender, ConfirmSignInStartArgs e)
        {
            if (Client == null || !Client.IsConnected)
            {
                _logger.LogInformation("Próba wysyłki na nie podłaczonym gnieździe");
            }
            else
            {
                _senderManager.AddCommand(_sender.StartupCommand(), TelegramSendType.Startup);
            }
        }

        private void Events_SetupSignInMode(object sender, SetupSignInModeArgs e)
        {
        }

        /// <summary>
        /// Sends a handshake request straight to the socket under the handshake lock instead of
        /// through the queue. Any failure is logged and swallowed, so the handshake component keeps
        /// running.
        /// </summary>
        private void Events_MissingDeviceHandShakes(object sender, MissingDeviceHandShakesArgs e)
        {
            try
            {
                _senderManager.HandShakeLock();
                try
                {
                    byte[] data = _sender.HandshakeRequest();
                    Events.ControlUnit.HandlerHandShakeSent(this, new Telmelor.Library.Event.ControlUnit.Args.HandShakeSentArgs());
                    Client?.Send(data);
                }
                finally
                {
                    _senderManager.HandShakeRelease();
                }
            }
            catch (Exception exc)
            {
                _logger.LogError(exc, nameof(Events_MissingDeviceHandShakes));
            }
        }

        /// <summary>
        /// Writes the startup command directly under the handshake lock. When Global:Debug is true,
        /// the outgoing packet is also raised as an event.
        /// </summary>
        private void Events_ReSendStartupCommand(object sender, ReSendStartupCommandArgs e)
        {
            try
            {
                _senderManager.HandShakeLock();
                try
                {
                    _logger.LogWarning("Request to resend startup command");
                    byte[] data = _sender.StartupCommand();
                    Client?.Send(data);
                    if (_configuration.GetValue<bool>("Global:Debug", false))
                    {
                        Events.Common.HandlerAppToDevicePacket(this, new AppToDevicePacketArgs(data, DateTime.Now));
                    }
                }
                finally
                {
                    _senderManager.HandShakeRelease();
                }
            }
            catch (Exception exc)
            {
                _logger.LogError(exc, nameof(Events_ReSendStartupCommand));
            }
        }

        private void Events_ForceDisconnect(object sender, ForceDisconnectArgs e)
        {
            if (Client == null || !Client.IsConnected)
            {
                _logger.LogInformation("Próba wysyłki na nie podłaczonym gnieździe");
            }
            else
            {
                Client.Disconnect();
            }
        }

        /// <summary>
        /// The sender manager decides when each queued command is due. Here it is only written to
        /// the socket. A command due while disconnected is dropped, with an information log entry.
        /// </summary>
        private void Events_RequestSendCommand(object sender, RequestSendCommandArgs e)
        {
            if (Client == null || !Client.IsConnected)
            {
                _logger.LogInformation("Próba wysyłki na nie podłaczonym gnieździe");
            }
            else
            {

                SendingTelegramType = e.Type;
                Client?.Send(e.Command);
                SendingTelegramType = null;
                if (_configuration.GetValue<bool>("Global:Debug", false))
                {
                    Events.Common.HandlerAppToDevicePacket(this, new AppToDevicePacketArgs(e.Command, DateTime.Now));
                }
            }
        }

        /// <summary>
        /// The mode-change event is forwarded only once the device has completed its first
        /// handshake on a live connection.
        /// </summary>
        private void Events_SetupConferenceMode(object sender, SetupConferenceModeArgs e)
        {
            if (Client == null || !Client.IsConnected)
                return;
            if (!DeviceReady)
                return;
                
            Events.ControlUnit.HandlerDeviceModeChanged(this, new Telmelor.Library.Event.ControlUnit.Args.DeviceModeChangedArgs());
        }

        /// <summary>
        /// Runs once per connection, on the first handshake. The order is: reset the attempt
        /// counter, start the periodic time sync, push the full date and time, unmute all
        /// microphones, then start handshake supervision. The date and time commands are queued
        /// before the unmute command.
        /// </summary>
        private void Events_DeviceReady(object sender, DeviceReadyArgs e)
        {
            ConnectAttempt = 0;
            ActualState = DeviceState.Connected;
            timeSynchronizeTimer.Start();
            SendTimeConfiguration();
            UnmuteMicrophones();
            _handShake.Start();
            if (ControlUnitModel == ControlUnitModel.VISDCP2000W)
            {
            }
        }

        private void Events_DeactivateMicrophoneVoteRequest(object sender, DeactivateMicrophoneVoteRequestArgs e)
        {
            if (Client == null || !Client.IsConnected)
                return;
            _senderManager.AddCommand(_sender.DisableVote(e.MicrophoneID), TelegramSendType.VoteDisableOnMicrophone);
        }

        private void Events_ActivateMicrophoneVoteRequest(object sender, ActivateMicrophoneVoteRequestArgs e)
        {
            if (Client == null || !Client.IsConnected)
                return;
            _senderManager.AddCommand(_sender.EnableVote(e.MicrophoneID), TelegramSendType.VoteEnablOnMicrophone);
        }

        /// <summary>
        /// Every handshake from the device is answered with a handshake request. Only the first one
        /// after a connect raises DeviceReady, because the flag is reset only on disconnect.
        /// </summary>
        private void Events_HandShakeReveice(object sender, HandShakeReveiceArgs e)
        {
            // Holds the sender manager's handshake lock while the reply is written directly to the
            // socket, outside the command queue.
            _senderManager.HandShakeLock();
            _handShake.HandShakeReceive();
            if (!DeviceReady)
            {
                DeviceReady = true;
                Events.Device.HandlerDeviceready(this, new DeviceReadyArgs());
            }
            byte[] data = _sender.HandshakeRequest();
            if (_configuration.GetValue<bool>("Global:Debug", false))
            {
                Events.Common.HandlerAppToDevicePacket(this, new AppToDevicePacketArgs(data, DateTime.Now));
            }
            Client?.Send(data);
            Events.ControlUnit.HandlerHandShakeSent(this, new Event.ControlUnit.Args.HandShakeSentArgs());
            Events.ControlUnit.HandlerHandShakeReveice(this, new Event.ControlUnit.Args.HandShakeReveiceArgs());
        }

        private void Events_HandShakeRequest(object sender, Telmelor.Library.HandShake.Events.Args.HandShakeRequestArgs e)
        {
            _senderManager.HandShakeLock();
            byte[] data = _sender.HandshakeRequest();
            Client?.Send(data);
            Events.ControlUnit.HandlerHandShakeSent(this, new Event.ControlUnit.Args.HandShakeSentArgs());
        }

        /// <summary>
        /// The vote manager is updated before subscribers see the event, so handlers observe the
        /// manager's new state.
        /// </summary>
        private void Events_VoteEnabled(object sender, VoteEnabledArgs e)
        {
            _telmelorVoteMicrophoneManager.MicrophoneVoteEnabled(e.MicrophoneID);
            Events.Voting.HandlerVoteEnabled(this, new Event.Voting.Args.VoteEnabledArgs(microphoneID: e.MicrophoneID));
        }

        private void Events_VoteDisabled(object sender, VoteDisabledArgs e)
        {
            _telmelorVoteMicrophoneManager.MicrophoneVoteDisabled(e.MicrophoneID);
            Events.Voting.HandlerVoteDisabled(this, new Event.Voting.Args.VoteDisabledArgs(microphoneID: e.MicrophoneID));
        }

        private void Events_ReceiveCurrentConfiguration(object sender, ReceiveCurrentConfigurationArgs e)
        {
        }

        private void Events_AnyTelegramReceive(object sender, AnyTelegramReceiverArgs e)
        {
            if (Client == null || !Client.IsConnected)
                return;
        }

        private void Events_ShowMicrophoneFirmwareCompleted(object sender, ShowMicrophoneFirmwareCompletedArgs e)
        {
            Events.ControlUnit.HandlerShowMicrophoneFirmwareCompleted(this, new Event.ControlUnit.Args.ShowMicrophoneFirmwareCompletedArgs());
        }

        private void Events_HideMicrophoneFirmwareCompleted(object sender, HideMicrophoneFirmwareCompletedArgs e)
        {
            Events.ControlUnit.HandlerHideMicrophoneFirmwareCompleted(this, new Event.ControlUnit.Args.HideMicrophoneFirmwareCompletedArgs());
        }

        private void Events_DspChannelConfiguration(object sender, DspChannelConfigurationArgs e)
        {
            Events.Audio.HandlerDspChannelConfiguration(this, new Event.Audio.Args.DspChannelConfigurationArgs(e.Channel, e.Configuration));
        }

        private void Events_ControlUnitLanguage(object sender, ControlUnitLanguageArgs e)
        {
            Events.ControlUnit.HandlerControlUnitLanguage(this, new Event.ControlUnit.Args.ControlUnitLanguageArgs(e.Language));
        }

        private void Events_SpeakersAmount(object sender, SpeakersAmountArgs e)
        {
            Events.ControlUnit.HandlerSpeakersAmount(this, new Event.ControlUnit.Args.SpeakersAmountArgs(e.Amount));
        }

        private void Events_ConferenceMode(object sender, ConferenceModeArgs e)
        {
            Events.ControlUnit.HandlerConferenceMode(this, new Event.ControlUnit.Args.ConferenceModeArgs(e.Mode));
        }

        private void Events_EqualizerVoicePreset(object sender, EqualizerVoicePresetArgs e)
        {
            Events.Audio.HandlerEqualizerVoicePreset(this, new Event.Audio.Args.EqualizerVoicePresetArgs(e.Preset));
        }

        private void SubscribeTcpEvents()
        {
            if (Client == null)
                return;
            Client.Events.Connected += Events_Connected;
            Client.Events.Disconnected += Events_Disconnected;
            Client.Events.DataReceived += Events_DataReceived;
            Client.Events.DataSent += Events_DataSent;
        }

        private void UnsubscribeTcpEvents()
        {
            if (Client == null)
                return;
            Client.Events.Connected -= Events_Connected;
            Client.Events.Disconnected -= Events_Disconnected;
            Client.Events.DataReceived -= Events_DataReceived;
            Client.Events.DataSent -= Events_DataSent;
        }

        private void Events_EqualizerGain(object sender, EqualizerGainArgs e)
        {
            Events.Audio.HandlerEqualizerGain(this, new Event.Audio.Args.EqualizerGainArgs(e.EqualizerFrequency, e.Gain));
        }

        private void Events_Bass(object sender, BassArgs e)
        {
            Events.Audio.HandlerBass(this, new Event.Audio.Args.BassArgs(e.BassLevel));
        }

        private void Events_Alt(object sender, AltArgs e)
        {
            Events.Audio.HandlerAlt(this, new Event.Audio.Args.AltArgs(e.AltLevel));
        }

        private void Events_VolumeLineOut(object sender, VolumeLineOutArgs e)
        {
            Events.Audio.HandlerVolumeLineOut(this, new Event.Audio.Args.VolumeLineOutArgs(e.Volume));
        }

        private void Events_VolumeLineIn(object sender, VolumeLineInArgs e)
        {
            Events.Audio.HandlerVolumeLineIn(this, new Event.Audio.Args.VolumeLineInArgs(e.Volume));
        }

        private void Events_UnitVolumeLineOut(object sender, UnitVolumeLineOutArgs e)
        {
            Events.Audio.HandlerUnitVolumeLineOut(this, new Event.Audio.Args.UnitVolumeLineOutArgs(e.Volume));
        }

        /// <summary>
        /// Any status other than On or Off is reported as Off.
        /// </summary>
        private void Events_DelegateSpeakersStatus(object sender, DelegateSpeakersStatusArgs e)
        {
            Models.DelegateSpeakersStatus convertedStatus = DelegateSpeakersStatus.Off;
            switch (e.Status)
            {
                case DelegateSpeakerStatus.Off:
                    convertedStatus = DelegateSpeakersStatus.Off;
                    break;
                case DelegateSpeakerStatus.On:
                    convertedStatus = DelegateSpeakersStatus.On;
                    break;
            }
            Events.Audio.HandlerDelegateSpeakersStatus(this, new Event.Audio.Args.DelegateSpeakersStatusArgs(convertedStatus));
        }

        private void Events_SignalStrength(object sender, SignalStrengthStatusArgs e)
        {
            Events.ControlUnit.HandlerSignalStrength(this, new Event.ControlUnit.Args.SignalStrengthArgs(e.SignalStrengths));
        }

        private void Events_BatteryStatus(object sender, BatteryStatusArgs e)
        {
            Events.ControlUnit.HandlerBatteryStatus(this, new Event.ControlUnit.Args.BatteryStatusArgs(e.BatteryStatuses));
        }

        /// <summary>
        /// Online status is always forwarded. Only VISDCP2000W units also feed it to the wireless
        /// diagnostics collector.
        /// </summary>
        private void Events_OnlineStatus(object sender, OnlineStatusArgs e)
        {
            Events.ControlUnit.HandlerOnlineStatus(this, new Event.ControlUnit.Args.OnlineStatusArgs(e.OnlineStatuses));
            if (ControlUnitModel == ControlUnitModel.VISDCP2000W)
            {
                _wirelessDiagnosticsData.OnlineStatus(e.OnlineStatuses);
            }
        }

        /// <summary>
        /// The periodic sync resends only hour, minute and second. Year, month and date are sent
        /// once, in SendTimeConfiguration, when the device becomes ready. Exceptions are swallowed
        /// so the timer thread keeps running.
        /// </summary>
        private void TimeSynchronizeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (Client != null && Client.IsConnected)
                {
                    _senderManager.AddCommand(_sender.SetHour(), TelegramSendType.DateTimeHour);
                    _senderManager.AddCommand(_sender.SetMinute(), TelegramSendType.DateTimeMinute);
                    _senderManager.AddCommand(_sender.SetSecond(), TelegramSendType.DateTimeSecond);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The received bytes are copied before being handed on, and logged as space-separated hex,
        /// for example "0A 1B". The debug packet event fires only when Global:Debug is true, after
        /// the receiver has parsed the message.
        /// </summary>
        private void Events_DataReceived(object sender, DataReceivedEventArgs e)
        {
            byte[] result = e.Data.ToArray();
            _logger.LogInformation("App <- Device {0}", BitConverter.ToString(result).Replace("-", " "));

            _receiver.SetMessage(result.ToArray());
            if (_configuration.GetValue<bool>("Global:Debug", false))
            {
                Events.Common.HandlerDeviceToAppPacket(this, new DeviceToAppPacketArgs(result, DateTime.Now));
            }
        }

        /// <summary>
        /// Drives the logout-then-disconnect sequence started by
        /// Disconnect(IEnumerable&lt;int&gt;). Each completed logout send removes one entry from
        /// MicrophoneToLogout; other sends, handshake replies included, remove none. When the list
        /// empties, NFC mode is disabled and ToDisabledNFC is set. The completed NFC-disable send
        /// closes the connection. With an empty list, the first send goes straight to the
        /// NFC-disable step.
        /// </summary>
        private void Events_DataSent(object sender, DataSentEventArgs e)
        {
            if (ToDisconnect && !ToDisabledNFC && (MicrophoneToLogout.Count == 0 || SendingTelegramType == TelegramSendType.MicrophoneLogout))
            {

                if (MicrophoneToLogout.Count > 0)
                {
                    var item = MicrophoneToLogout.First();
                    MicrophoneToLogout.Remove(item);
                    if (MicrophoneToLogout.Count == 0)
                    {
                        _senderManager.AddCommand(_sender.DisableNFCMode(), TelegramSendType.NfcDisabled);
                        ToDisabledNFC = true;
                    }
                }
                else
                {
                    _senderManager.AddCommand(_sender.DisableNFCMode(), TelegramSendType.NfcDisabled);
                    ToDisabledNFC = true;
                }
            }
            else if (ToDisconnect && ToDisabledNFC && SendingTelegramType == TelegramSendType.NfcDisabled)
            {
                Disconnect();
            }
            _logger.LogInformation("Data sent App -> Device {0}, {1} Bytes", e.IpPort, e.BytesSent);
            // Runs on every completed send, including the disconnect branch, so the sender manager
            // can release its next queued command.
            _senderManager.CommandSent();
        }

        /// <summary>
        /// async void because it is an event handler. Exceptions after the await cannot reach the
        /// TCP client's caller. A reconnect follows only while DesireState is Connected, so a
        /// deliberate Disconnect() stops the loop.
        /// </summary>
        private async void Events_Disconnected(object sender, ConnectionEventArgs e)
        {
            // Handshake monitoring stops first, so a missing-handshake event cannot fire against
            // the client being disposed.
            _handShake.Stop();
            Client?.Dispose();
            // Cleared so the next handshake after a reconnect raises DeviceReady again and repeats
            // the startup steps.
            DeviceReady = false;
            if (Client != null) { Client.Keepalive.EnableTcpKeepAlives = false; }
            if (ControlUnitModel == ControlUnitModel.VISDCP2000W)
            {
            }
            ActualState = DeviceState.Disconnected;
            Events.Device.HandlerDeviceDisconnected(this, new DeviceDisconnectedArgs(AdressIP, DeviceState.Disconnected, e.Reason.ToString()));
            _logger.LogInformation("Disconnected IP: {0}, Reason: {1}", e.IpPort, e.Reason);
            if (DesireState == DeviceState.Connected)
            {
                // A fresh client is built before the delay because the old one was just disposed.
                // The new client is subscribed to the TCP events.
                ParametrizeConnection();
                // Waits 5000 ms before reconnecting so a device that just dropped is not
                // hammered.
                await Task.Delay(5000);
                while (DesireState == DeviceState.Connected && Client != null && !Client.IsConnected)
                {
                    TryToConnect();
                }
            }
        }

        /// <summary>
        /// The sender manager is told about the connection before the startup command is queued, so
        /// the command enters a live queue. The device's handshake reply to it later raises
        /// DeviceReady.
        /// </summary>
        private void Events_Connected(object sender, ConnectionEventArgs e)
        {
            if (_logger != null)
                _logger.LogInformation("TCP LocalEndpoint: {0}:{1}", Client?.LocalEndpoint.Address, Client?.LocalEndpoint.Port);
            ActualState = DeviceState.Connected;
            _logger.LogInformation("Connected IP: {0}, Reason: {1}", e.IpPort, e.Reason);
            Events.Device.HandlerDeviceConnected(this, new DeviceConnectedArgs(AdressIP, DeviceState.Connected));
            _senderManager.Connected();
            _senderManager.AddCommand(_sender.StartupCommand(), TelegramSendType.Startup);
        }

        /// <summary>
        /// DesireState is set first and unconditionally, so a later Disconnected event will not
        /// start a reconnect, even if the client is already gone.
        /// </summary>
        public void Disconnect()
        {
            DesireState = DeviceState.Disconnected;
            if (Client == null)
                return;
            if (!Client.IsConnected)
                return;
            Events.Device.HandlerDeviceDisconnecting(this, new DeviceDisconnectingArgs(AdressIP, DeviceState.Disconnecting));
            Client.Disconnect();
            Client.Dispose();
        }

        /// <summary>
        /// A single connect call that keeps retrying for up to 60000 ms (1 minute). On timeout or
        /// socket error it reports the attempt number, increments ConnectAttempt, and blocks the
        /// calling thread for IntervalBeetwenConnectAttempt, 1000 ms by default. Its callers try
        /// again while DesireState is Connected. Other exception types propagate to the caller.
        /// </summary>
        private void TryToConnect()
        {
            try
            {
                Client?.ConnectWithRetries(Convert.ToInt32(TimeSpan.FromMinutes(1).TotalMilliseconds));
            }
            catch (TimeoutException e)
            {
                _logger.LogError(e, "Bład przy próbie połaczenia #{1}. Czekam {0} ms i ponawiam próbę", IntervalBeetwenConnectAttempt, ConnectAttempt);
                Events.Device.HandlerDeviceConnectingFailed(this, new Telmelor.Library.Event.Device.Args.DeviceConnectingFailedArgs(ConnectAttempt, IntervalBeetwenConnectAttempt));
                ConnectAttempt++;
                System.Threading.Thread.Sleep(IntervalBeetwenConnectAttempt);
            }
            catch (SocketException e)
            {
                _logger.LogError(e, "Bład przy próbie połaczenia #{1}. Czekam {0} ms i ponawiam próbę", IntervalBeetwenConnectAttempt, ConnectAttempt);
                Events.Device.HandlerDeviceConnectingFailed(this, new Telmelor.Library.Event.Device.Args.DeviceConnectingFailedArgs(ConnectAttempt, IntervalBeetwenConnectAttempt));
                ConnectAttempt++;
                System.Threading.Thread.Sleep(IntervalBeetwenConnectAttempt);
            }
        }

        /// <summary>
        /// Stores the target, builds a new client and clears any pending logout/NFC-disable state
        /// before DesireState becomes Connected. The connect runs synchronously and, like the
        /// reconnect in Events_Disconnected, keeps trying until the client is connected or
        /// Disconnect() is called, so the call blocks until then.
        /// </summary>
        public void Connect(string ipAddress, ControlUnitModel controlUnitModel = ControlUnitModel.VISDCP1000)
        {
            try
            {
                ControlUnitModel = controlUnitModel;
                AdressIP = ipAddress;
                // IPAddress.Parse throws FormatException for an empty or malformed address. The
                // catch below turns that into a plain Exception that carries only the message.
                ParametrizeConnection();
                ToDisconnect = false;
                ToDisabledNFC = false;
                DesireState = DeviceState.Connected;
                Events.Device.HandlerDeviceConnecting(this, new Telmelor.Library.Event.Device.Args.DeviceConnectingArgs(AdressIP, DeviceState.Connecting));
                while (DesireState == DeviceState.Connected && Client != null && !Client.IsConnected)
                {
                    TryToConnect();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Writes the startup command directly to the socket, bypassing the sender manager's queue
        /// and handshake lock.
        /// </summary>
        public Task SendInitialConfiguration()
        {
            if (Client != null && Client.IsConnected)
            {
                Client.Send(_sender.StartupCommand());
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.InitialConfigurtion));
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Queues year through second in that order. The queue preserves the order, so the device
        /// receives the date before the time of day.
        /// </summary>
        private void SendTimeConfiguration()
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.InitialConfigurtion));
            }
            else
            {
                _senderManager.AddCommand(_sender.SetYear(), TelegramSendType.DateTimeYear);
                _senderManager.AddCommand(_sender.SetMonth(), TelegramSendType.DateTimeMonth);
                _senderManager.AddCommand(_sender.SetDate(), TelegramSendType.DateTimeDate);
                _senderManager.AddCommand(_sender.SetHour(), TelegramSendType.DateTimeHour);
                _senderManager.AddCommand(_sender.SetMinute(), TelegramSendType.DateTimeMinute);
                _senderManager.AddCommand(_sender.SetSecond(), TelegramSendType.DateTimeSecond);
            }
        }

        public void TurnAllDelgateMicrophoneOff()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnAllDelgateMicrophoneOff();
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneAllOff);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new Telmelor.Library.Event.Device.Args.NoConnectionArgs(TelegramSendType.MicrophoneAllOff));
            }
        }

        private void Events_RequestOpenMicrophone(object sender, RequestOpenMicrophoneArgs e)
        {
            Events.Microphone.HandlerRequsetOpenMicrophone(this, new Event.Microphone.Args.RequestOpenMicrophoneArgs(e.Request.Message));
        }

        private void Events_CharimanRequestAllOff(object sender, CharimanRequestAllOffArgs e)
        {
            Events.Microphone.HandlerCharimanRequestAllOff(this, new Event.Microphone.Args.CharimanRequestAllOffArgs(e.Request.Message));
        }

        private void Events_RequestCloseMicrophone(object sender, RequestCloseMicrophoneArgs e)
        {
            Events.Microphone.HandlerRequestCloseMicrophone(this, new Event.Microphone.Args.RequestCloseMicrophoneArgs(e.Request.Message));
        }

        private void Events_RequestEndTalk(object sender, RequestEndTalkArgs e)
        {
            Events.Microphone.HandlerRequestEndTalk(this, new Event.Microphone.Args.RequestEndTalkArgs(e.Request.Message));
        }

        private void Events_RequestVoice(object sender, RequestVoiceArgs e)
        {
            Events.Microphone.HandlerRequestVoice(this, new Event.Microphone.Args.RequestVoiceArgs(e.Request.Message));
        }

        private void Microphone_RequestAdVocem(object sender, RequestAdVocemArgs e)
        {
            Events.Microphone.HandlerAdVocem(this, new Event.Microphone.Args.RequestAdVocemArgs(e.Request.Message));
        }

        private void Microphone_RequestFormalApplication(object sender, RequestFormalApplicationArgs e)
        {
            Events.Microphone.HandlerFormalApplication(this, new Event.Microphone.Args.RequestFormalApplicationArgs(e.Request.Message));
        }


        public void MicrophoneQueued(int MicrophoneID)
        {

            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnOffRequestWaiting(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneQueued);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneQueued));
            }
        }

        /// <summary>
        /// With Device:SupportDirectTurnOnMicrophone false, the microphone is opened in two steps
        /// instead: queue it, then accept the queue entry, in that order.
        /// Device:ForceDisableMuteOnNextMicrophone defaults to true, which also queues an unmute
        /// after the turn-on.
        /// </summary>
        public void TurnMicrophoneOn(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                if (_configuration.GetValue<bool>("Device:SupportDirectTurnOnMicrophone", true))
                {
                    var data = _sender.TurnMicrophoneOn(MicrophoneID);
                    _senderManager.AddCommand(data, TelegramSendType.MicrophoneOn);
                }
                else
                {
                    var data = _sender.MicrophoneQueued(MicrophoneID);
                    _senderManager.AddCommand(data, TelegramSendType.MicrophoneQueued);
                    var data2 = _sender.AcceptQueueMicrophone(MicrophoneID);
                    _senderManager.AddCommand(data2, TelegramSendType.MicrophoneAceeptQueue);
                }
                if (_configuration.GetValue<bool>("Device:ForceDisableMuteOnNextMicrophone", true))
                {
                    UnmuteMicrophones();
                }
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneOn));
            }
        }

        public void TurnMicrophoneOff(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnMicrophoneOff(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneOff);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneOff));
            }
        }

        public void TurnAllMicrophonesOff()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnAllMicrophoneOff();
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneAllOff);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneAllOff));
            }
        }

        public void RejectRequest(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.RejectRequest(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneRejectRequest);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneRejectRequest));
            }
        }

        public void LoginMicrophone(int MicrophoneID)
        {
            // VISDCP1000 units skip login, logout, NFC and voting commands entirely. The return is
            // silent, with no NoConnection event, unlike the disconnected case.
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.LoginMicrophone(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneLogin);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneLogin));
            }
        }

        public void LogoutMicrophone(int MicrophoneID)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.LogoutMicrophone(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneLogout);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneLogout));
            }
        }

        public void CancelWaiting(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.CancelWaiting(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneCancelWaiting);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneCancelWaiting));
            }
        }


        private void Events_NfcCardReadRequest(object sender, NfcCardReadRequestArgs e)
        {
            Events.Nfc.HandlerRequestNFCLogin(this, new Event.NFC.Args.RequestNFCLoginArgs(e.Request.Message, e.Request.CardID));
        }

        private void Nfc_NfcCardEjected(object sender, NfcCardEjectedArgs e)
        {
            Events.Nfc.HandlerRequestNFCEjected(this, new Event.NFC.Args.RequestNFCEjectedArgs(e.MicrophoneId));
        }

        private void Nfc_NfcCardReRead(object sender, NfcCardReReadArgs e)
        {
            Events.Nfc.HandlerRequestNFCReRead(this, new Event.NFC.Args.RequestNFCReReadArgs(e.MicrophoneId));
        }

        public void EnableNFCMode()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.EnableNFCMode();
                _senderManager.AddCommand(data, TelegramSendType.NfcEnabled);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.NfcEnabled));
            }
        }

        public void DisableNFCMode()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.DisableNFCMode();
                _senderManager.AddCommand(data, TelegramSendType.NfcDisabled);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.NfcDisabled));
            }
        }

        public void IcIsRequired()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.IcIsRequired();
                _senderManager.AddCommand(data, TelegramSendType.NfcIcIsRequired);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.NfcIcIsRequired));
            }
        }

        public void IcIsNotRequired()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.IcNotRequired();
                _senderManager.AddCommand(data, TelegramSendType.NfcIcIsNotRequired);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.NfcIcIsNotRequired));
            }
        }

        /// <summary>
        /// When the device confirms a vote start, the startup command is queued again and a mode
        /// change is raised. Failures are swallowed so the receiver's dispatch is not interrupted.
        /// </summary>
        private void Events_ConfirmedVoteStart(object sender, ConfirmedVoteStartArgs e)
        {
            try
            {
                if (Client != null && Client.IsConnected)
                {
                    _senderManager.AddCommand(_sender.StartupCommand(), TelegramSendType.Startup);
                    Events.ControlUnit.HandlerDeviceModeChanged(this, new Event.ControlUnit.Args.DeviceModeChangedArgs());
                }
            }
            catch (Exception)
            {

            }
        }

        private void Events_ConfirmVoteWithdrawIntoMeeting(object sender, ConfirmVoteWithdrawIntoMeetingArgs e)
        {
        }

        private void Events_VoteResultRequest(object sender, VoteResultRequestArgs e)
        {
            if (_logger != null)
            {
                _logger.LogInformation($"VEvents_VoteResultRequest Rozwiązano request jako vote results {e.Request.Message}, {(VoteResult)e.Request.State}");
            }
            Events.Voting.HandlerVoteResult(this, new Event.Voting.Args.VoteResultArgs(e.Request.Message, (VoteResult)e.Request.State));
        }

        public void EnableVotes()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.EnableVotes();
                _senderManager.AddCommand(data, TelegramSendType.VoteEnableOnAllMicrophones);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteEnableOnAllMicrophones));
            }
        }

        public void EnableVotesWithMode(VoteMode mode)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetVoteMode(mode);
                var data2 = _sender.EnableVotes();
                _senderManager.AddCommand(data, TelegramSendType.VoteSetMode);
                _senderManager.AddCommand(data2, TelegramSendType.VoteEnableOnAllMicrophones);
            }
        }

        public void VotingResults()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.VotingResults();
                _senderManager.AddCommand(data, TelegramSendType.VoteResults);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteResults));
            }
        }

        public void WithdrawVoteIntoMeeting()
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.WithdrawVotes();
                _senderManager.AddCommand(data, TelegramSendType.VoteWithdrawIntoMeeting);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteWithdrawIntoMeeting));
            }
        }

        public void DisableVote(int MicrophoneID)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.DisableVote(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.VoteDisableOnMicrophone);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteDisableOnMicrophone));
            }
        }

        public void EnableVote(int MicrophoneID)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.EnableVote(MicrophoneID);
                _senderManager.AddCommand(data, TelegramSendType.VoteEnablOnMicrophone);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteEnablOnMicrophone));
            }
        }

        public void SetVoteMode(VoteMode mode)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetVoteMode(mode);
                _senderManager.AddCommand(data, TelegramSendType.VoteSetMode);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.VoteSetMode));
            }
        }

        /// <summary>
        /// expectedUsers is passed to the sender unchanged. No range check is done here.
        /// </summary>
        public void StartCheckSignIn(int expectedUsers)
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.StartCheckSignIn));
            }
            else
                _senderManager.AddCommand(_sender.StartCheckSignIn(expectedUsers), TelegramSendType.StartCheckSignIn);
        }

        public void EndCheckSignIn()
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.EndCheckSignIn));
            }
            else
                _senderManager.AddCommand(_sender.EndCheckSignIn(), TelegramSendType.EndCheckSignIn);
        }

        public void StartSuplementaryCheckIn(int microphoneID)
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.StartSuplementaryCheckSignIn));
            }
            else
                _senderManager.AddCommand(_sender.StartSuplementaryCheckSignIn(microphoneID), TelegramSendType.StartSuplementaryCheckSignIn);
        }

        public void ProhibitSignIn(int microphoneID)
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.ProhibitSignIn));
            }
            else
                _senderManager.AddCommand(_sender.ProhibitSignIn(microphoneID), TelegramSendType.ProhibitSignIn);
        }

        public void PermitSignIn(int microphoneID)
        {
            if (Client == null || !Client.IsConnected)
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.PermitSignIn));
            }
            else
                _senderManager.AddCommand(_sender.PermitSignIn(microphoneID), TelegramSendType.PermitSignIn);
        }

        public void IndicatorTurnOff(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.IndicatorTurnOff(MicrophoneID);
                _senderManager.AddCommand(data.ToArray(), TelegramSendType.TurnOffLedIndicator);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.TurnOffLedIndicator));
            }
        }

        public void IndicatorRedTurnOn(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.IndicatorRedTurnOn(MicrophoneID);
                _senderManager.AddCommand(data.ToArray(), TelegramSendType.TurnOnRedStillLedIndicator);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.TurnOnRedStillLedIndicator));
            }
        }

        public void IndicatorGreenTurnOn(int MicrophoneID)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.IndicatorGreenTurnOn(MicrophoneID);
                _senderManager.AddCommand(data.ToArray(), TelegramSendType.TurnOnGreenStillLedIndicator);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.TurnOnGreenStillLedIndicator));
            }
        }

        public void TurnOffDelegatSpeakers()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnOffDelegateSpeakers();
                _senderManager.AddCommand(data, TelegramSendType.DelegateSpeakersOff);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.DelegateSpeakersOff));
            }
        }

        public void TurnOnDelegateSpeakers()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.TurnOnDelegateSpeakers();
                _senderManager.AddCommand(data, TelegramSendType.DelegateSpeakersOn);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.DelegateSpeakersOn));
            }
        }

        public void SetUnitVolumeLineOut(int volume)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetUnitVolumeLineOut(volume);
                _senderManager.AddCommand(data, TelegramSendType.SetUnitVolumeLineOut);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetUnitVolumeLineOut));
            }
        }

        public void SetVolumeLineIn(int volume)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetVolumeLineIn(volume);
                _senderManager.AddCommand(data, TelegramSendType.SetVolumeLineIn);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetVolumeLineIn));
            }
        }

        public void SetVolumeLineOut(int volume)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetVolumeLineOut(volume);
                _senderManager.AddCommand(data, TelegramSendType.SetVolumeLineOut);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetVolumeLineOut));
            }
        }

        public void SetAlt(int altLevel)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetAlt(altLevel);
                _senderManager.AddCommand(data, TelegramSendType.SetAlt);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetAlt));
            }
        }

        public void SetBass(int basLevel)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetBass(basLevel);
                _senderManager.AddCommand(data, TelegramSendType.SetBass);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetBass));
            }
        }

        public void SetEqualizerGain(EqualizerFrequency equalizer, int gain)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetEqualizerGain(equalizer, gain);
                _senderManager.AddCommand(data, TelegramSendType.SetEqualizerGain);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetEqualizerGain));
            }
        }

        public void SetEquailizerPreset(EqualizerVoicePresets presets)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetEqualizerPreset(presets);
                _senderManager.AddCommand(data, TelegramSendType.SetEqualizerPreset);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetEqualizerPreset));
            }
        }

        public void GetCurrentConfiguration()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.GetCurrentConfiguration();
                _senderManager.AddCommand(data, TelegramSendType.GetCurrentConfig);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.GetCurrentConfig));
            }
        }

        public void SetConferenceModeSpeakers(ConferenceMode conferenceMode, Speakers speakers)
        {
            // Returns silently until the first handshake has marked the device ready. No
            // NoConnection event is raised in that case.
            if (!DeviceReady)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetConferenceModeAndMaxSpeaker(conferenceMode, speakers);
                _senderManager.AddCommand(data, TelegramSendType.SetConferenceModeAndMaxSpeaker);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetConferenceModeAndMaxSpeaker));
            }
        }

        public void SetControlUnitLanguage(ControlUnitLanguage language)
        {
            // Same readiness gate as SetConferenceModeSpeakers: nothing is sent or reported before
            // DeviceReady.
            if (!DeviceReady)
                return;
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetControlUnitLanguage(language);
                _senderManager.AddCommand(data, TelegramSendType.SetControlUnitLanguage);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetControlUnitLanguage));
            }
        }

        public void SetDspCofigration(DspChannel channel, DspChannelConfiguration configuration)
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.SetDspChannelConfiguration(channel, configuration);
                _senderManager.AddCommand(data, TelegramSendType.SetDspChannelConfiguration);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.SetDspChannelConfiguration));
            }
        }

        /// <summary>
        /// The same show-firmware telegram is queued three times.
        /// </summary>
        public void ShowFirmwareOnMicrohone()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.ShowFirmwareOnMicrohone();
                _senderManager.AddCommand(data, TelegramSendType.ShowFW);
                _senderManager.AddCommand(data, TelegramSendType.ShowFW);
                _senderManager.AddCommand(data, TelegramSendType.ShowFW);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.ShowFW));
            }
        }

        public void HideFirmwareOnMicrohone()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.HideFirmwareOnMicrohone();
                _senderManager.AddCommand(data, TelegramSendType.HideFW);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.HideFW));
            }
        }

        /// <summary>
        /// The vote manager decides when each microphone is switched. It later raises the
        /// activate/deactivate requests handled above, which are queued only on a live connection.
        /// </summary>
        public void EnableVoteOnMicrophones(IEnumerable<int> microphoneIDs)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            _telmelorVoteMicrophoneManager.SetMicrophoneToActivateVotes(microphoneIDs);
        }

        public void DisableVoteOnMicrophones(IEnumerable<int> microphoneIDs)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            _telmelorVoteMicrophoneManager.SetMicrophoneToDeactivateVotes(microphoneIDs);
        }

        /// <summary>
        /// Queues one logout per microphone and arms ToDisconnect. The socket is closed later by
        /// Events_DataSent, once the logouts and then one NFC-disable command have gone out. On
        /// VISDCP1000, or with no live connection, it returns without queuing anything and
        /// ToDisconnect stays false.
        /// </summary>
        public void Disconnect(IEnumerable<int> Ids)
        {
            if (ControlUnitModel == ControlUnitModel.VISDCP1000)
                return;
            if (Client == null || !Client.IsConnected)
                return;
            // Copies the ids so Events_DataSent can remove entries without touching the caller's
            // sequence. Duplicate ids get one logout each and count once each.
            MicrophoneToLogout = new List<int>(Ids);
            ToDisconnect = true;
            foreach (var microphoneId in MicrophoneToLogout)
            {
                _senderManager.AddCommand(_sender.LogoutMicrophone(microphoneId), TelegramSendType.MicrophoneLogout);
            }
        }

        public void MuteMicrophones()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.MuteMicrophones();
                _senderManager.AddCommand(data, TelegramSendType.MicrophonesMute);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophonesMute));
            }
        }

        public void UnmuteMicrophones()
        {
            if (Client != null && Client.IsConnected)
            {
                var data = _sender.UnmuteMicrophones();
                _senderManager.AddCommand(data, TelegramSendType.MicrophoneUnmutes);
            }
            else
            {
                Events.Device.HandlerNoConnection(this, new NoConnectionArgs(TelegramSendType.MicrophoneUnmutes));
            }
        }

        public void StartRecording()
        {
            if (Client == null || !Client.IsConnected)
                return;
            _senderManager.AddCommand(_sender.StartRecording(), TelegramSendType.StartRecording);
        }

        public void StopRecording()
        {
            if (Client == null || !Client.IsConnected)
                return;
            _senderManager.AddCommand(_sender.StopRecording(), TelegramSendType.StopRecording);
        }
    }
}

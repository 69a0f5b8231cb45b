/*
 * Keeps the shared connection status in MainModel.ApplicationComponentStatus up to date and runs
 * the connect, disconnect and shutdown sequences. The constructor stores the injected services and
 * calls Init on nine of them in a fixed order. It then subscribes handlers that turn each device
 * and websocket lifecycle event into a state written to that status object, which other services
 * read, such as the LED service's Ready check. Connect configures the REST API and websocket from
 * AppSetting, refreshes user, microphone and optional camera data, then opens the socket and the
 * device. Disconnect and ClosingApp undo this, logging failures instead of throwing.
 */
using Common.Zipper.Events.Archiver.Args;
using Common.Zipper.Interface;
using ConferenceIntegration.Enums;
using ConferenceIntegration.Events;
using ConferenceIntegration.Events.Device.Args;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Models.User;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Interface;
using ralreRo.WebSocketClient.Events.Args;
using ralreRo.WebSocketClient.Interface;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using System.Timers;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Interfaces;
using Telmelor.Library.Models;
using Timer = System.Timers.Timer;

namespace ConferenceIntegration.Services
{
	internal class IntegrationService: IIntegrationService
	{
		public IntegrationEvents Events
		{
			get => _events;
			// A null assignment is replaced by a fresh IntegrationEvents, so Events.Device can be
			// dereferenced in Telmelor_DeviceConnectingFailed without a null check.
			set => _events = value ?? new IntegrationEvents();
		}
		private IntegrationEvents _events = new IntegrationEvents();

		private readonly ILogger<IntegrationService> _logger;
		private readonly AppSetting _appSetting;
		private readonly MainModel _mainModel;
		private readonly ITelmelorDevice _telmelor;
		private readonly IIdentityService _identityService;
		private readonly ITelmelorDiagnosticsService _telmelorDiagnosticsService;
		private readonly IeSesjaWSClient _ralreRoWebSocket;
		private readonly IeSesjaApi _ralreRoApi;
		private readonly IUsersService _usersService;
		private readonly IControlUnitService _controlUnitService;
		private readonly IAudioService _audioService;
		private readonly IMicrophoneService _microphoneService;
		private readonly IVotingService _votingService;
		private readonly IApplicationComponentStatusService _applicationComponentStatusService;
		private readonly IDiscussionService _discussionService;
		private readonly ICamerasService _camerasService;
		private readonly ICameraDiscussService _cameraDiscussService;
		private readonly IArchiver _archiver;
		private readonly ILedIndicatorService _ledIndicatorService;
		private readonly ITestService _testService;
		private readonly IPresenceObserveService _presenceObserveService;

		public IntegrationService(ILogger<IntegrationService> logger,
			AppSetting appSetting,
			IUsersService usersService,
			ITelmelorDevice device,
			IIdentityService identityService,
			IeSesjaWSClient ralreRoWebSocket,
			IeSesjaApi ralreRoApi,
			MainModel mainModel,
			ITelmelorDiagnosticsService telmelorDiagnosticsService,
			IApplicationComponentStatusService applicationComponentStatusService,
			IControlUnitService controlUnitService,
			IAudioService audioService,
			IVotingService votingService,
			IMicrophoneService microphoneService,
			IDiscussionService discussionService,
			ICamerasService camerasService,
			ICameraDiscussService cameraDiscussService,
			IArchiver achiver,
			ILedIndicatorService ledIndicatorService,
			ITestService testService,
			IPresenceObserveService presenceObserveService)
		{
			_appSetting = appSetting;
			_usersService = usersService;
			_logger = logger;
			_telmelor = device;
			_identityService = identityService;
			_ralreRoWebSocket = ralreRoWebSocket;
			_ralreRoApi = ralreRoApi;
			_mainModel = mainModel;
			_telmelorDiagnosticsService = telmelorDiagnosticsService;
			_applicationComponentStatusService = applicationComponentStatusService;
			_audioService = audioService;
			_votingService = votingService;
			_controlUnitService = controlUnitService;
			_microphoneService = microphoneService;
			_discussionService = discussionService;
			_camerasService = camerasService;
			_cameraDiscussService = cameraDiscussService;
			_archiver = achiver;
			_ledIndicatorService = ledIndicatorService;
			_testService = testService;
			_presenceObserveService = presenceObserveService;

			// All Init calls finish before SubscribeEvents runs, so every listed service has been
			// initialised by the time the first device or socket event is handled here.
			_ledIndicatorService.Init();
			_audioService.Init();
			_telmelorDiagnosticsService.Init();
			_controlUnitService.Init();
			_cameraDiscussService.Init();
			_discussionService.Init();
			_identityService.Init();
			_votingService.Init();
			_testService.Init();
			SubscribeEvents();
		}

		private void LogsSenderTimer_Elapsed(object? sender, ElapsedEventArgs e)
		{

		}

		private void Events_ArchiveCreated(object? sender, ArchiveCreatedArgs e)
		{

		}

		/// <summary>
		/// Device events advance TelmelorStatus through Connecting, Connected, Ready, Disconnecting
		/// and Disconnected; socket events toggle the websocket status.
		/// </summary>
		private void SubscribeEvents()
		{
			_telmelor.Events.Device.DeviceConnecting += Telmelor_DeviceConnecting;
			_telmelor.Events.Device.DeviceConnected += Telmelor_DeviceConnected;
			_telmelor.Events.Device.DeviceConnectingFailed += Telmelor_DeviceConnectingFailed;
			_telmelor.Events.Device.DeviceReady += Telmelor_DeviceReady;
			_telmelor.Events.Device.DeviceDisconnecting += Telmelor_DeviceDisconnecting;
			_telmelor.Events.Device.DeviceDisconnected += Telmelor_DeviceDisconnected;

			_ralreRoWebSocket.Events.SocketConnected += ralreRoWebSocket_SocketConnected;
			_ralreRoWebSocket.Events.SocketDisconnected += ralreRoWebSocket_SocketDisconnected;

			_archiver.Events.ArchiveCreated += Events_ArchiveCreated;
		}

		private void ralreRoWebSocket_SocketDisconnected(object? sender, SocketDisconnectedArgs e)
		{
			// The websocket status has only two values here: SocketConnected sets Ready directly,
			// skipping Connected, and a disconnect sets Disconnected.
			_mainModel.ApplicationComponentStatus.ralreRoWebSocketStatus = ApplicationComponentState.Disconnected;
		}

		private void Telmelor_DeviceReady(object? sender, DeviceReadyArgs e)
		{
			try
			{
				// Ready is the state LedIndicatorService requires before it sends any LED command;
				// Connected alone is not enough.
				_mainModel.ApplicationComponentStatus.TelmelorStatus = ApplicationComponentState.Ready;
			}
			catch (Exception exp)
			{
				_logger.LogError(exp, "Events_DeviceConnected");
			}
		}

		private void Telmelor_DeviceConnectingFailed(object? sender, DeviceConnectingFailedArgs e)
		{
			// A failed attempt is re-raised on this service's own Events with the attempt count
			// and interval, but TelmelorStatus is left unchanged, so it stays at Connecting.
			Events.Device.HandlerConnectingFailed(this,
				new Events.Device.Args.ConnectingFailedArgs(e.ConnectAttempt, e.ConnectInterval));
		}

		private void Telmelor_DeviceDisconnected(object? sender, DeviceDisconnectedArgs e)
		{
			_mainModel.ApplicationComponentStatus.TelmelorStatus = ApplicationComponentState.Disconnected;
		}

		private void Telmelor_DeviceDisconnecting(object? sender, DeviceDisconnectingArgs e)
		{
			_mainModel.ApplicationComponentStatus.TelmelorStatus = ApplicationComponentState.Disconnecting;
		}

		private void Telmelor_DeviceConnected(object? sender, DeviceConnectedArgs e)
		{
			_mainModel.ApplicationComponentStatus.TelmelorStatus = ApplicationComponentState.Connected;
		}

		private void Telmelor_DeviceConnecting(object? sender, DeviceConnectingArgs e)
		{
			_mainModel.ApplicationComponentStatus.TelmelorStatus = ApplicationComponentState.Connecting;
		}

		private void ralreRoWebSocket_SocketConnected(object? sender, SocketConnectedArgs e)
		{
			_mainModel.ApplicationComponentStatus.ralreRoWebSocketStatus = ApplicationComponentState.Ready;
		}
		/// <summary>
		/// The API base address and code are set before the user, microphone and camera refreshes,
		/// so those refreshes run against the configured API. Cameras are refreshed only when
		/// AppCameraControl is on. The websocket connect is awaited before the device connect
		/// starts. The device connect is not awaited, so its progress is reported only through the
		/// Telmelor_* handlers.
		/// </summary>
		public async Task Connect()
		{
			_ralreRoApi.SetBaseAddress(_appSetting.RalreroURL);
			_ralreRoApi.SetCode(_appSetting.Token);

			_mainModel.ApplicationComponentStatus.DesireApplicationState = ApplicationComponentState.Ready;

			_usersService.UpdateUser();
			_microphoneService.UpdateMicrophonesData();

			if (_appSetting.AppCameraControl)
			{
				_camerasService.UpdateCamerasList();
			}

			_ralreRoWebSocket.SetConnectionParamater(_appSetting.RalreroWebsocket, _appSetting.Rid);
			await _ralreRoWebSocket.Connect();
			_telmelor.Connect(_appSetting.IpAddress, _appSetting.ControlUnitModel);
		}

		/// <summary>
		/// Presence observing and NFC mode are switched off first, while the device is still
		/// connected. After a 500 ms pause the desired state is set to Disconnected, then the
		/// socket, users, API status and finally the device are brought down. An exception stops
		/// the remaining steps and is only logged.
		/// </summary>
		public async Task Disconnect()
		{
			try
			{
				_presenceObserveService.Disable();

				_telmelor.DisableNFCMode();

				await Task.Delay(500);

				_mainModel.ApplicationComponentStatus.DesireApplicationState = ApplicationComponentState.Disconnected;

				await _ralreRoWebSocket.Disconnect();

				_usersService.Down();

				_mainModel.ApplicationComponentStatus.ralreRoApiStatus = ApplicationComponentState.Disconnected;
				_telmelor.Disconnect();
			}
			catch (Exception exp)
			{
				_logger.LogError(exp, "Disconnect");
			}
		}

		/// <summary>
		/// Device commands are sent only while the control unit reports IsConnected: NFC mode is
		/// turned off, and when SupportVoting is set, voting is disabled on every microphone ID the
		/// users service returns. The 100 ms delay runs in either case, and errors are logged, not
		/// rethrown.
		/// </summary>
		public async Task ClosingApp()
		{
			try
			{
				if (_mainModel.ControlUnitInfo.IsConnected)
				{
					var microphoneIDs = _usersService.GetAllMicrophoneIds();
					_telmelor.DisableNFCMode();

					if (_appSetting.SupportVoting)
					{
						_telmelor.DisableVoteOnMicrophones(microphoneIDs);
					}
				}
				await Task.Delay(100);
			}
			catch (Exception exp)
			{
				_logger.LogError(exp, "Błąd przy zwalniania aplikacji");
			}
		}
	}
}

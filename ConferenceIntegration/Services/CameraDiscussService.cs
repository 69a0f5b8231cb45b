/*
 * Turns microphone open and close events from the conference device into updates of the speaker
 * queues. The queue service answers each change by raising CurrentCameraUser or NoCameraUser on
 * MainModel.CameraInfo, and this class handles those events too. For the elected speaker it looks
 * up a camera address, preset and overlay, writes them into the shared CurrentCameraItem, then
 * calls ExecuteCamera. ExecuteCamera moves the PTZ camera over ONVIF and switches the vMix
 * overlay.
 */
using ConferenceIntegration.Events.Camera.Args;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.CameraControl.Models;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Interface;
using Telmelor.Library.Event.Microphone.Args;
using Telmelor.Library.Interfaces;
using vMix.Library.Interface;

namespace ConferenceIntegration.Services
{
  /// <summary>
  /// Reacts to microphone open/close events by updating the speaker queues, and to queue results by
  /// moving the PTZ camera and switching the overlay. Every handler does nothing unless WorkMode is
  /// Integration and AppCameraControl is set.
  /// </summary>
  internal class CameraDiscussService : ICameraDiscussService
  {
    private readonly ILogger<CameraDiscussService> _logger;

    private readonly ICamerasService _camerasService;
    private readonly ICameraQueueService _cameraQueueService;
    private readonly IMicrophoneService _microphoneService;
    private readonly IUsersService _usersService;

    private readonly ITelmelorDevice _telmelor;
    private readonly ITelmelorCameraOnvif _cameraOnvif;
    private readonly IvMixLibraryOverlay _vMixOverlay;

    /// <summary>
    /// Shared model: it supplies WorkMode and the CameraInfo queues, and holds CurrentCameraItem,
    /// which the camera handlers overwrite and ExecuteCamera reads.
    /// </summary>
    private readonly MainModel _mainModel;
    private readonly AppSetting _appSetting;
    /// <summary>
    /// Supplies Camera:Username and Camera:Password for the ONVIF connection; a missing key becomes
    /// an empty string.
    /// </summary>
    private readonly IConfiguration _configuration;

    public CameraDiscussService(ILogger<CameraDiscussService> logger,
      ICamerasService camerasService,
      ICameraQueueService cameraQueueService,
      IMicrophoneService microphoneService,
      IUsersService usersService,
      ITelmelorDevice telmelor,
      MainModel mainModel,
      AppSetting appSetting,
      ITelmelorCameraOnvif cameraOnvif,
      IvMixLibraryOverlay vMixOverlay,
      IConfiguration configuration)
    {
      _logger = logger;

      _camerasService = camerasService;
      _cameraQueueService = cameraQueueService;
      _microphoneService = microphoneService;
      _usersService = usersService;

      _telmelor = telmelor;
      _mainModel = mainModel;
      _appSetting = appSetting;

      _cameraOnvif = cameraOnvif;
      _vMixOverlay = vMixOverlay;
      _configuration = configuration;

      // The handlers are wired here, so they are live as soon as the instance is constructed,
      // whether or not Init is called.
      _telmelor.Events.Microphone.RequsetOpenMicrophone += Telmelor_RequsetOpenMicrophone;
      _telmelor.Events.Microphone.RequestCloseMicrophone += Telmelor_RequestCloseMicrophone;
      _telmelor.Events.Microphone.CharimanRequestAllOff += Telmelor_CharimanRequestAllOff;

      // These events close the loop: a microphone event changes a queue, the queue raises one of
      // these, and the handler moves the camera.
      _mainModel.CameraInfo.Events.CurrentCameraUser += Camera_CurrentCameraUser;
      _mainModel.CameraInfo.Events.NoCameraUser += Camera_NoCameraUser;
    }

    /// <summary>
    /// Chairman all-off: drops participants and chairmen in one step, so the queue recomputes the
    /// camera target once rather than once per microphone.
    /// </summary>
    private void Telmelor_CharimanRequestAllOff(object? sender, CharimanRequestAllOffArgs e)
    {
      try
      {
        if (_mainModel.WorkMode != Enums.WorkMode.Integration)
          return;
        if (!_appSetting.AppCameraControl)
        {
          _logger.LogTrace("Aplikacja nie steruje kamerami");
          return;
        }

        _logger.LogTrace($"CameraDiscussService -> CharimanRequestAllOff({e.ChairmanMicrophoneID})");

        // Clears participants and chairmen, whose microphones the all-off closes, but leaves
        // priority entries, so a chairman still speaking on a priority microphone remains on camera.
        _cameraQueueService.ClearAllParticipants();

      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Telmelor_RequestCloseMicrophone");
      }
    }

    /// <summary>
    /// Only logs; all event wiring happens in the constructor.
    /// </summary>
    public void Init()
    {
      _logger.LogTrace(GetType().Name + " zainicjalizowane");
    }

    /// <summary>
    /// Async void with its own catch, because callers do not await it and an exception would
    /// otherwise escape the event handler; the caller continues once the first await yields.
    /// </summary>
    private async void ExecuteCamera()
    {
      try
      {
        _logger.LogTrace("ExecuteCamera -> " + _mainModel.CameraInfo.CurrentCameraItem.ToString());

        // The component is disposed asynchronously when the block ends; if CreateComponnet returns
        // null, the preset call is skipped but the overlay below is still set.
        await using (var cameraClient = _cameraOnvif.CreateComponnet<VisPTZComponent>(_configuration["Camera:Username"] ?? string.Empty, _configuration["Camera:Password"] ?? string.Empty, _mainModel.CameraInfo.CurrentCameraItem.IpAddress, 81, "MainProfileToken", "PT1M"))
        {
          cameraClient?.CallPosition(_mainModel.CameraInfo.CurrentCameraItem.Preset);
        }

        await _vMixOverlay.SetCurrentOverlay(_mainModel.CameraInfo.CurrentCameraItem.Overlay);
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "ExecuteCamera");
      }
    }

    /// <summary>
    /// Fallback when all three queues are empty: the first camera with preset 1 and overlay 1.
    /// </summary>
    private void Camera_NoCameraUser(object? sender, NoCameraUserArgs e)
    {
      try
      {
        if (_mainModel.WorkMode != Enums.WorkMode.Integration)
          return;
        if (!_appSetting.AppCameraControl)
        {
          _logger.LogTrace("Aplikacja nie steruje kamerami");
          return;
        }

        _logger.LogTrace("Camera_NoCameraUser");

        // No equality check here, unlike Camera_CurrentCameraUser, so the fallback is re-sent
        // every time NoCameraUser is raised.
        _mainModel.CameraInfo.CurrentCameraItem.IpAddress = _camerasService.GetFirstCamera();
        _mainModel.CameraInfo.CurrentCameraItem.Overlay = 1;
        _mainModel.CameraInfo.CurrentCameraItem.Preset = 1;
        ExecuteCamera();
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Camera_NoCameraUser");
      }
    }

    private void Camera_CurrentCameraUser(object? sender, CurrentCameraUserArgs e)
    {
      try
      {
        if (_mainModel.WorkMode != Enums.WorkMode.Integration)
          return;
        if (!_appSetting.AppCameraControl)
        {
          _logger.LogTrace("Aplikacja nie steruje kamerami");
          return;
        }

        _logger.LogTrace("Camera_CurrentCameraUser -> " + e.ToString());

        // All three lookups use the same uid and microphone id, which may be uid -1 for a
        // microphone with no known user.
        var model = new CurrentCameraItem(_camerasService.GetCameraIp(e.Uid, e.MicrophoneId),
          _camerasService.GetCameraPreset(e.Uid, e.MicrophoneId),
          _camerasService.GetCameraOverlay(e.Uid, e.MicrophoneId));

        // The queue raises CurrentCameraUser after every change, even when the leader stays the
        // same. For example, participant A opens first and B opens later; the queue still elects
        // A, this item equals the current one, and nothing is sent to the camera.
        if (_mainModel.CameraInfo.CurrentCameraItem.Equals(model))
        {
          _logger.LogTrace("Camera_CurrentCameraUser -> Nie ma zmiany kamery, presetu, overlay");
          return;
        }

        // Fields are copied into the existing instance, so every holder of a reference to
        // CurrentCameraItem sees the new target.
        _mainModel.CameraInfo.CurrentCameraItem.IpAddress = model.IpAddress;
        _mainModel.CameraInfo.CurrentCameraItem.Overlay = model.Overlay;
        _mainModel.CameraInfo.CurrentCameraItem.Preset = model.Preset;
        ExecuteCamera();
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Camera_CurrentCameraUser -> " + e.ToString());
      }
    }

    /// <summary>
    /// Close mirrors open: priority first, then chairman, then participant. An entry is then
    /// removed from the queue it was added to. If a microphone's priority status or the user's
    /// chairmen flag changed in between, the Remove call finds no match and leaves the queues
    /// unchanged.
    /// </summary>
    private void Telmelor_RequestCloseMicrophone(object? sender, RequestCloseMicrophoneArgs e)
    {
      try
      {
        if (_mainModel.WorkMode != Enums.WorkMode.Integration)
          return;
        if (!_appSetting.AppCameraControl)
        {
          _logger.LogTrace("Aplikacja nie steruje kamerami");
          return;
        }

        _logger.LogTrace($"CameraDiscussService -> MicrophoneClose : {e.MicrophoneID}");

        // A microphone with no known user yields uid -1; the queue tells such microphones apart by
        // their id.
        var user = _usersService.GetUserByMicrophone(e.MicrophoneID);

        // Priority is tested before the chairman flag, so a chairman on a priority microphone is
        // handled as Prio.
        if (_microphoneService.IsPiority(e.MicrophoneID))
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} is piority");
          _cameraQueueService.RemovePrioParticipant(user?.Uid ?? -1, e.MicrophoneID);
          return;
        }

        // A null user counts as not a chairman and falls through to the participant queue.
        if (user?.chairmen ?? false)
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} Uzytkownik: {user?.ToString()}");
          _cameraQueueService.RemoveChairman(user?.Uid ?? -1, e.MicrophoneID);
          return;
        }
        else
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} Uzytkownik: {user?.ToString()}");
          _cameraQueueService.RemoveParticipant(user?.Uid ?? -1, e.MicrophoneID);
        }
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Telmelor_RequestCloseMicrophone");
      }
    }

    private void Telmelor_RequsetOpenMicrophone(object? sender, RequestOpenMicrophoneArgs e)
    {
      try
      {
        if (_mainModel.WorkMode != Enums.WorkMode.Integration)
          return;
        if (!_appSetting.AppCameraControl)
        {
          _logger.LogTrace("Aplikacja nie steruje kamerami");
          return;
        }
        _logger.LogTrace($"CameraDiscussService: MicrophoneOpen : {e.MicrophoneID}");

        var user = _usersService.GetUserByMicrophone(e.MicrophoneID);

        // Same order as the close handler, so a priority microphone always lands in Prio
        // regardless of who owns it.
        if (_microphoneService.IsPiority(e.MicrophoneID))
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} is piority");
          _cameraQueueService.SetActivePrioParticipant(user?.Uid ?? -1, e.MicrophoneID);
          return;
        }

        if (user?.chairmen ?? false)
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} Uzytkownik: {user?.ToString()}");
          _cameraQueueService.SetActiveChariman(user?.Uid ?? -1, e.MicrophoneID);
          return;
        }
        else
        {
          _logger.LogTrace($"CameraDiscussService: Microphone {e.MicrophoneID} Uzytkownik: {user?.ToString()}");
          // A repeat open of a queued uid and microphone pair is ignored by the queue and keeps
          // its original timestamp.
          _cameraQueueService.SetActiveParticipant(user?.Uid ?? -1, e.MicrophoneID);
        }
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Telmelor_RequsetOpenMicrophone");
      }
    }
  }
}

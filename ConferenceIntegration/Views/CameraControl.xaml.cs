/*
 * Hosts an embedded libVLC video view and pan, tilt, zoom and preset buttons for one camera chosen
 * by the user. The constructor builds the VLC player from a bundled native folder and binds the
 * view to the shared MainModel. A camera button stores its address in the camera service and
 * switches the video to that camera's RTSP stream. The PTZ handlers read that address back on each
 * press and log an error instead of sending when it is empty. Each camera command creates a
 * short-lived PTZ component with the configured credentials, makes one call and disposes it
 * asynchronously; continuous moves start on mouse press and get a separate stop command on
 * release.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telmelor.CameraLibraryOnvif;
using Telmelor.CameraLibraryOnvif.Components;
using Telmelor.CameraLibraryOnvif.Interface;
using Vlc.DotNet.Core;
using vMix.Library;
using vMix.Library.Interface;

namespace ConferenceIntegration.Views;

/// <summary>
/// Interaction logic for CameraControl.xaml
/// </summary>
public partial class CameraControl : UserControl
{
    /// <summary>
    /// Credentials from configuration, passed with the camera address to every component factory
    /// call below; a missing key falls back to an empty string, so these fields are never null.
    /// </summary>
    private readonly string CameraUsername;
    private readonly string CameraPassword;

    private readonly ILogger<CameraControl> _logger;
    private readonly ITelmelorCameraOnvif _cameraOnvif;
    /// <summary>
    /// Holds the current camera address: CameraControlCall writes it, and every PTZ and preset
    /// handler reads it again on each press.
    /// </summary>
    private readonly ICamerasService _camerasService;
    /// <summary>
    /// Receives the overlay index of a recalled preset in btnCallPosition_Click.
    /// </summary>
    private readonly IvMixLibraryOverlay _vMixOverlay;
    private readonly MainModel _mainModel;
    public CameraControl(ILogger<CameraControl> logger, ITelmelorCameraOnvif cameraOnvif, MainModel mainModel, ICamerasService camerasService, IvMixLibraryOverlay vMixOverlay, IConfiguration configuration)
    {
        CameraUsername = configuration["Camera:Username"] ?? string.Empty;
        CameraPassword = configuration["Camera:Password"] ?? string.Empty;
        _logger = logger;
        _cameraOnvif = cameraOnvif;
        _mainModel = mainModel;
        _camerasService = camerasService;
        // InitializeComponent creates the XAML-declared vlcPlayer field, so it must run before any
        // line below touches the player, or they would throw NullReferenceException.
        InitializeComponent();

        string workingDirectory = Directory.GetCurrentDirectory();
        // Picks the native folder that matches the process bitness: IntPtr.Size is 4 in a 32-bit
        // process (win-x86) and 8 in a 64-bit one (win-x64). The path is built from the current
        // directory, so it depends on where the process was started.
        DirectoryInfo libVlcDirectory = new DirectoryInfo(Path.Combine(workingDirectory, "libvlc", IntPtr.Size == 4 ? "win-x86" : "win-x64"));
        string[] defaultOptions = new string[] { ":grayscale" };
        // MediaPlayer exists only after CreatePlayer, so the event subscriptions that follow must
        // come after this call.
        vlcPlayer.SourceProvider.CreatePlayer(libVlcDirectory, defaultOptions);
        // Set some events
        vlcPlayer.SourceProvider.MediaPlayer.MediaChanged += MediaPlayer_MediaChanged;
        vlcPlayer.SourceProvider.MediaPlayer.Opening += MediaPlayer_Opening;
        vlcPlayer.SourceProvider.MediaPlayer.Playing += MediaPlayer_Playing;
        vlcPlayer.SourceProvider.MediaPlayer.Stopped += MediaPlayer_Stopped;
        vlcPlayer.SourceProvider.MediaPlayer.Paused += MediaPlayer_Paused;

        SizeChanged += CameraControl_SizeChanged;
        Loaded += CameraControl_Loaded1;
        // XAML bindings in the view resolve against the shared MainModel.
        DataContext = _mainModel;
        _vMixOverlay = vMixOverlay;
    }

    private void CameraControl_Loaded1(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Keeps the video area at 16:9 by deriving width from the actual height; for example, an
    /// ActualHeight of 360 gives 360 * 16 / 9 = 640.
    /// </summary>
    private void CameraControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        vlcPlayer.Width = vlcPlayer.ActualHeight * (double)16 / 9;
        // Debug.WriteLine is conditional on DEBUG, so release builds drop this trace.
        Debug.WriteLine($" Height: {vlcPlayer.Height}, ActualHeight: {vlcPlayer.ActualHeight}");
    }

    private void MediaPlayer_Paused(object? sender, VlcMediaPlayerPausedEventArgs e)
    {
        Debug.WriteLine(" MediaPlayer_Paused");
    }

    private void MediaPlayer_Stopped(object? sender, VlcMediaPlayerStoppedEventArgs e)
    {
    }

    private void MediaPlayer_Playing(object? sender, VlcMediaPlayerPlayingEventArgs e)
    {
        Debug.WriteLine(" MediaPlayer_Playing");
    }

    private void MediaPlayer_Opening(object sender, VlcMediaPlayerOpeningEventArgs e)
    {
        Debug.WriteLine(" MediaPlayer_Opening");
    }

    private void MediaPlayer_MediaChanged(object sender, VlcMediaPlayerMediaChangedEventArgs e)
    {
        Debug.WriteLine(" MediaPlayer_MediaChanged " + e.NewMedia.Description + " " + e.NewMedia.NowPlaying);
    }

    private void MediaPlayer_Log(object sender, VlcMediaPlayerLogEventArgs e)
    {
        var logMessage = $"libVlc : {e.Level} {e.Message} @ {e.Module} {e.SourceLine}";
    }

    private void CameraControl_Loaded(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Uses the Preview (tunnelling) event because Button marks the bubbling MouseLeftButtonDown as
    /// handled for its own click logic; the press starts a continuous move and the matching
    /// PreviewMouseLeftButtonUp handler stops it.
    /// </summary>
    private async void btnMoveLeft_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnMoveLeft_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            // The exception is thrown inside the try, so a missing camera ends in LogError; in an
            // async void handler this also keeps any exception from reaching the dispatcher.
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            // A new component is created per press and disposed asynchronously when the handler
            // exits, after MoveLeft has been called. If the factory returns null, the ?. call
            // sends nothing and nothing is logged.
            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveLeft();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnMoveLeft_PreviewMouseLeftButtonDown));
        }
    }

    /// <summary>
    /// Shared stop path for the four direction buttons: it resolves the current camera again,
    /// builds its own component and sends MoveStop, logging any failure under this method's name.
    /// </summary>
    private async Task CallCameraStop()
    {
        try
        {
            _logger.LogTrace(nameof(CallCameraStop));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));
            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveStop();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(CallCameraStop));
        }
    }
    /// <summary>
    /// Release of the left button sends the common stop command.
    /// </summary>
    private async void btnMoveLeft_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        await CallCameraStop();
    }

    /// <summary>
    /// Same press pattern as the left button, sending MoveUp.
    /// </summary>
    private async void btwMoveUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btwMoveUp_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveUp();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btwMoveUp_PreviewMouseLeftButtonDown));
        }
    }

    private async void btwMoveUp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        await CallCameraStop();
    }

    /// <summary>
    /// Same press pattern, sending MoveRight; the release handler below stops it through
    /// CallCameraStop.
    /// </summary>
    private async void btnMoveRight_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnMoveRight_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveRight();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnMoveRight_PreviewMouseLeftButtonDown));
        }
    }

    private async void btnMoveRight_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        await CallCameraStop();
    }

    /// <summary>
    /// Same press pattern, sending MoveDown.
    /// </summary>
    private async void btnMoveDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnMoveDown_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveDown();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnMoveDown_PreviewMouseLeftButtonDown));
        }
    }

    private async void btnMoveDown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        await CallCameraStop();
    }

    /// <summary>
    /// Home is sent once on press; the release handler below sends no stop command.
    /// </summary>
    private async void btnMoveHome_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnMoveHome_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.MoveHome();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnMoveHome_PreviewMouseLeftButtonDown));
        }
    }

    private void btnMoveHome_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {

    }

    /// <summary>
    /// Starts zooming out on press; the release handler sends ZoomStop rather than the MoveStop
    /// used by the direction buttons.
    /// </summary>
    private async void btnZoomIOut_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnZoomIOut_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.ZoomOut();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnZoomIOut_PreviewMouseLeftButtonDown));
        }
    }

    /// <summary>
    /// Builds its own component for the current camera and sends ZoomStop, so releasing the button
    /// ends the zoom started on press.
    /// </summary>
    private async void btnZoomIOut_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnZoomIOut_PreviewMouseLeftButtonUp));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.ZoomStop();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnZoomIOut_PreviewMouseLeftButtonUp));
        }
    }

    /// <summary>
    /// Starts zooming in on press, following the same create-call-dispose pattern.
    /// </summary>
    private async void btnZoomIn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnZoomIn_PreviewMouseLeftButtonDown));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.ZoomIn();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnZoomIn_PreviewMouseLeftButtonDown));
        }
    }

    /// <summary>
    /// Release of zoom in also sends ZoomStop through a fresh component.
    /// </summary>
    private async void btnZoomIn_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnZoomIn_PreviewMouseLeftButtonUp));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.ZoomStop();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnZoomIn_PreviewMouseLeftButtonUp));
        }
    }


    // ReSharper disable once UnusedParameter.Local
    private void btnFocusIn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        _logger.LogWarning(nameof(btnFocusIn_PreviewMouseLeftButtonDown));
    }

    private void btnFocusIn_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        _logger.LogWarning(nameof(btnFocusIn_PreviewMouseLeftButtonUp));
    }

    // ReSharper disable once UnusedParameter.Local
    private void btnFocusOut_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        _logger.LogWarning(nameof(btnFocusOut_PreviewMouseLeftButtonDown));
    }

    private void btnFocusOut_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        _logger.LogWarning(nameof(btnFocusOut_PreviewMouseLeftButtonUp));
    }

    /// <summary>
    /// Moves the camera to the selected preset, then switches the overlay. For example, a preset
    /// with PresetId 3 and Overlay 2 calls CallPosition(3) and then SetCurrentOverlay(2); with
    /// Overlay -1 only the camera moves.
    /// </summary>
    private async void btnCallPosition_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnCallPosition_Click));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));

            // SelectedItem is null when nothing is selected, or the cast fails when it is another
            // type; both cases throw below and are logged.
            Models.Camera.PresetItem? preset = cbCameraPresets.SelectedItem as Models.Camera.PresetItem;
            if (preset == null) throw new ArgumentNullException(nameof(preset));
            int position = preset.PresetId;

            // The block form disposes the PTZ component before the overlay call, so the camera
            // connection is released first. An overlay failure is logged under the same handler
            // name.
            await using (VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp))
            {
                ptzComponent?.CallPosition(position);
            }

            // An Overlay value of -1 skips the overlay change.
            if (preset.Overlay != -1)
                await _vMixOverlay.SetCurrentOverlay(preset.Overlay);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnCallPosition_Click));
        }
    }

    /// <summary>
    /// Sends SetPosition with the selected preset's PresetId to the current camera; unlike recall,
    /// it leaves the overlay untouched.
    /// </summary>
    private async void btnSetPosition_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            _logger.LogTrace(nameof(btnSetPosition_Click));
            var currentCameraIp = _camerasService.GetCurrentManualCamera();
            if (string.IsNullOrEmpty(currentCameraIp)) throw new ArgumentNullException(nameof(currentCameraIp));
            Models.Camera.PresetItem? preset = cbCameraPresets.SelectedItem as Models.Camera.PresetItem;
            if (preset == null) throw new ArgumentNullException(nameof(preset));
            int position = preset.PresetId;

            await using VisPTZComponent? ptzComponent = _cameraOnvif.CreateComponnet<VisPTZComponent>(CameraUsername, CameraPassword, currentCameraIp);
            ptzComponent?.SetPosition(position);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(btnSetPosition_Click));
        }
    }

    /// <summary>
    /// Plays film.avi from the current directory in the embedded player.
    /// </summary>
    private void startPlay_Click(object sender, RoutedEventArgs e)
    {
        string workingDirectory = Directory.GetCurrentDirectory();
        var fileInfo = new FileInfo(Path.Combine(workingDirectory, "film.avi"));
        vlcPlayer.SourceProvider.MediaPlayer.SetMedia(fileInfo);
        vlcPlayer.SourceProvider.MediaPlayer.SetVideoTitleDisplay(Vlc.DotNet.Core.Interops.Signatures.Position.BottomRight, -1);
        vlcPlayer.SourceProvider.MediaPlayer.Play();
    }

    private void stopPlay_Click(object sender, RoutedEventArgs e)
    {
        // Stop runs on a thread-pool thread so the UI thread is not held while the player stops.
        System.Threading.ThreadPool.QueueUserWorkItem(_ => vlcPlayer.SourceProvider.MediaPlayer.Stop());
    }

    /// <summary>
    /// Camera selection: the clicked button's Tag supplies the address, which is stored for the PTZ
    /// handlers and then opened as the live stream.
    /// </summary>
    private void CameraControlCall(object sender, RoutedEventArgs e)
    {
        try
        {
            // A sender that is not a Button is turned into an exception and logged instead of
            // continuing.
            if (sender is not Button btn) throw new ArgumentNullException(nameof(btn));
            // The button's Tag is bound to the camera address; a null Tag throws here and is
            // logged like any other failure.
            var cameraIpAddress = btn.Tag.ToString();
            if (string.IsNullOrEmpty(cameraIpAddress)) throw new ArgumentNullException(nameof(cameraIpAddress));
            // The address is stored before the stream is switched, so later PTZ presses target
            // this camera even if playback fails.
            _camerasService.SetManualCamera(cameraIpAddress);
            // The playing state is read on the UI thread before the work is queued, and the worker
            // uses that value.
            bool wasPlaying = vlcPlayer.SourceProvider.MediaPlayer.IsPlaying();
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                if (wasPlaying)
                    vlcPlayer.SourceProvider.MediaPlayer.Stop();
                vlcPlayer.SourceProvider.MediaPlayer.Play(new Uri($"rtsp://{cameraIpAddress}/2"));
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, nameof(CameraControlCall));
        }
    }

    private void stopStream_Click(object sender, RoutedEventArgs e)
    {
        // The playing check runs on the UI thread, and nothing is queued when the player is idle;
        // the Stop itself runs on a thread-pool thread as in stopPlay_Click.
        if (vlcPlayer.SourceProvider.MediaPlayer.IsPlaying())
            System.Threading.ThreadPool.QueueUserWorkItem(_ => vlcPlayer.SourceProvider.MediaPlayer.Stop());
    }
}

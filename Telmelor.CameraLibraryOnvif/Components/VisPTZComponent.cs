/*
 * Drives a camera's pan, tilt, zoom and presets over ONVIF, opening a fresh WCF PTZ client for
 * each request and closing it when the request ends. Every public command follows the same path:
 * build a client from the shared binding and the camera's address and credentials, open it, send
 * one PTZ call with the profile token, log the outcome, then close the channel if it is still
 * open. Errors are logged and swallowed, so callers never see an exception. Init must run first to
 * send the camera home and raise the connected event, and CallPosition raises position events
 * around a preset move.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Telmelor.CameraLibraryOnvif.Models;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Ptz;
using Telmelor.CameraLibraryOnvif.Components.Interfaces;
using Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events;
using Telmelor.CameraLibraryOnvif.Components.VisPTZ.Events.Args;
using Telmelor.CameraLibraryOnvif.Enums;
using Telmelor.CameraLibraryOnvif.Events.ExternalEvents.Args;

namespace Telmelor.CameraLibraryOnvif.Components
{
    /// <summary>
    /// Клиент для общения с камерой по ONVIF и выполнения функций консоли управления.
    /// </summary>
    public class VisPTZComponent : BaseComponent, IVisPTZComponent
    {
        /// <summary>
        /// Typed logger that receives every step of each request: connecting, the command sent, the
        /// response, the final channel state and the disconnect.
        /// </summary>
        private readonly ILogger<VisPTZComponent> _logger;
        /// <summary>
        /// Shared component that supplies the WCF binding used for every PTZ client this class
        /// builds.
        /// </summary>
        private readonly ICommonComponents _commonComponent;
        /// <summary>
        /// Fixed to PTZ and passed into ComponentConnectedArgs, so subscribers can tell which
        /// component reported the connection.
        /// </summary>
        public ComponentType ComponentType { get; } = ComponentType.PTZ;

        /// <summary>
        /// Event hub used by Init and CallPosition. Reads return the backing field, and assigning
        /// null installs an empty VisPTZComponentEvents, so a property read after that setter is
        /// never null.
        /// </summary>
        public VisPTZComponentEvents Events { get => _events; set 
            {
                // A null assignment falls back to a new instance, so later Events.Handler… calls
                // do not dereference null.
                if(value == null)
                    _events = new VisPTZComponentEvents();
                else _events = value; }
        }

        /// <summary>
        /// Backing store for Events. It starts with a ready instance, so events can be raised
        /// before any assignment.
        /// </summary>
        public VisPTZComponentEvents _events = new VisPTZComponentEvents();
        /// <summary>
        /// Set to true only after the camera completes a GotoHomePosition request, and read by Init
        /// to decide whether to announce the connection.
        /// </summary>
        private bool _homeReached;
        /// <summary>
        /// Базовый конструктор класса VisPTZComponent.
        /// </summary>
        /// <param name="logger">Интерфейс для доступа к регистратору ошибок.</param>
        public VisPTZComponent(ILogger<VisPTZComponent> logger, ICommonComponents commonComponent,VisCameraParametrize cameraParametrize)
            : base(cameraParametrize)
        {
            // The base constructor receives cameraParametrize, and every request reads its
            // address, port, credentials, profile token and timeout as _cameraParametrize.
            _logger = logger;
            _commonComponent = commonComponent;
        }

        /// <summary>
        /// Создание клиента для подключения к камере.
        /// </summary>
        private PTZClient GetClient()
        {
            // Builds a new, unopened client on each call, so no channel is shared between commands
            // and each command owns and disposes its own client.
            var client = new PTZClient(_commonComponent.GetBinding(), GetEndpointAddress(_cameraParametrize.IpAddress,
                _cameraParametrize.Port));
            // Credentials go on the channel factory before the client is opened. Setting them
            // after OpenAsync would have no effect on the channel already built.
            client.ChannelFactory.Credentials.UserName.UserName = _cameraParametrize.Username;
            client.ChannelFactory.Credentials.UserName.Password = _cameraParametrize.Password;
            return client;
        }

        /// <summary>
        /// Sends the camera home as the first command, then reports the component as connected if it got there.
        /// </summary>
        public async Task Init()
        {
            // Any exception from MoveHome or from an event handler lands in the catch below, so
            // Init itself never throws to its caller.
            try
            {
                // MoveHome logs and swallows its own errors, so ComponentConnected is raised only
                // when the camera answered the home request.
                await MoveHome();
                // The flag reflects the MoveHome call just made only if it was false before. Once
                // set, nothing shown clears it, so a later Init whose home request fails still
                // raises the event.
                if (_homeReached)
                    Events.HandlerComponentConnected(this, new ComponentConnectedArgs(ComponentType));
            }
            catch (Exception ex)
            {
                // Catches failures raised by subscribers of ComponentConnected, since MoveHome
                // handles its own.
                _logger.LogError(ex, "Camera init");
            }
        }

        /// <summary>
        /// Получить Url Адрес для подключения к камере
        /// </summary>
        /// <param name="ipAddress">IpV4 адрес</param>
        /// <param name="port">Порт для подключения</param>
        private static EndpointAddress GetEndpointAddress(string ipAddress, int port = 81)
        {
            return new EndpointAddress($"http://{ipAddress}:{port}/onvif/PTZ");
        }
        /// <summary>
        /// Получить список заранее определенных позиций камеры
        /// </summary>
        public async Task<IEnumerable<PTZPreset>> GetAvailablePresents()
        {
            // The using declaration disposes the client when the method returns, after the finally
            // block has already tried a graceful close.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                // If opening fails, the catch returns an empty sequence and the finally sees a
                // non-Opened state and skips CloseAsync.
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. GetAvailablePresets");
                // Asks the camera for all presets stored on the configured profile.
                var presetsResponse = await connection.GetPresetsAsync(_cameraParametrize.ProfileToken);
                // Select is lazy, so this projection runs inside string.Join below. Any exception
                // while building the text, such as a preset whose position fields are null, goes
                // to the catch, and the method then returns no presets at all.
                var logData = presetsResponse.Preset.Select(item =>
                    $"Name = {item.Name}, Token = {item.token}, (x,y,z) = ({item.PTZPosition.PanTilt.x}, {item.PTZPosition.PanTilt.y}, {item.PTZPosition.Zoom.x})");
                _logger.LogInformation(
                    $"Camera [{_cameraParametrize.IpAddress}] get available presents: {string.Join(", ", logData)}");
                // Materialises the presets into an array, so the caller gets a fixed snapshot
                // rather than a lazy query over the response.
                return presetsResponse.Preset.ToArray();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> GetAvailablePresets");
                // On any failure the caller gets an empty sequence instead of an exception, so "no
                // presets" and "request failed" look the same to the caller.
                return Enumerable.Empty<PTZPreset>();
            }
            finally
            {
                // Runs on both the success and the failure path, and logs the channel state before
                // deciding whether a graceful close is possible.
                _logger.LogInformation(
                    $"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                // CloseAsync is attempted only on an opened channel. A channel in the Created or
                // Faulted state after a failed open or call is left for the using disposal.
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }
        /// <summary>
        /// Получить структуру настроек скорости движения камеры по направлению.
        /// </summary>
        /// <param name="moveDirection">Сектор движения.</param>
        private static PTZSpeed GetSpeed(MoveDirection moveDirection)
        {
            // Starts with every axis at zero, so any axis that the chosen direction does not set
            // holds still during a continuous move.
            var speed = new PTZSpeed
            {
                PanTilt = new Vector2D
                {
                    space = "",
                    x = 0.0f,
                    y = 0.0f
                },
                Zoom = new Vector1D
                {
                    space = "",
                    x = 0.0f
                }
            };
            // Only one axis group changes per direction. A direction with no case here, such as
            // Home or Stop if the enum has them, returns the all-zero speed.
            switch (moveDirection)
            {
                case MoveDirection.Up:
                    // ONVIF velocities are normalised to -1..1, so 0.8 is 80% of the top speed. A
                    // positive y tilts up and a negative y tilts down.
                    speed.PanTilt.y = 0.8f;
                    break;
                case MoveDirection.Down:
                    speed.PanTilt.y = -0.8f;
                    break;
                case MoveDirection.Left:
                    // A negative x pans left and a positive x pans right.
                    speed.PanTilt.x = -0.8f;
                    break;
                case MoveDirection.Right:
                    speed.PanTilt.x = 0.8f;
                    break;
                // Diagonals set both axes at once. UpLeft gives (x, y) = (-0.8, 0.8), which moves
                // the camera up and to the left at the same time.
                case MoveDirection.UpLeft:
                    speed.PanTilt.y = 0.8f;
                    speed.PanTilt.x = -0.8f;
                    break;
                case MoveDirection.UpRight:
                    speed.PanTilt.y = 0.8f;
                    speed.PanTilt.x = 0.8f;
                    break;
                case MoveDirection.DownLeft:
                    speed.PanTilt.y = -0.8f;
                    speed.PanTilt.x = -0.8f;
                    break;
                case MoveDirection.DownRight:
                    speed.PanTilt.y = -0.8f;
                    speed.PanTilt.x = 0.8f;
                    break;
                case MoveDirection.ZoomIn:
                    // Zoom uses its own one-dimensional vector. A positive value zooms in
                    // (telephoto) and a negative value zooms out, while pan and tilt stay at zero.
                    speed.Zoom.x = 0.8f;
                    break;
                case MoveDirection.ZoomOut:
                    speed.Zoom.x = -0.8f;
                    break;
            }

            return speed;
        }

        private static PTZSpeed GetFullSpeed()
        {
            // Speed used for absolute moves (home and presets): 0.95 on pan, tilt and zoom. The
            // space fields are left unset here, unlike GetSpeed.
            return new PTZSpeed
            {
                PanTilt = new Vector2D { x = 0.95f, y = 0.95f },
                Zoom = new Vector1D { x = 0.95f }
            };
        }
        /// <summary>
        /// Передвинуть камеру влево.
        /// </summary>
        public async Task MoveLeft()
        {
            // Each directional method repeats the same open, send, log and close pattern with a
            // different GetSpeed direction. Only MoveLeft logs the device's response.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveLeft");
                // ContinuousMove keeps the camera moving until a Stop arrives or the timeout
                // passed here expires, so the method returns while the camera may still be moving.
                var res = await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.Left), _cameraParametrize.DefaultTimeout);
                // The response is logged through ToString, so the log shows whatever text the
                // generated response type produces.
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] response: " + res.ToString());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveLeft");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вправо.
        /// </summary>
        public async Task MoveRight()
        {
            // Same as MoveLeft with a positive pan speed, except the response is not logged.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveRight");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.Right), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveRight");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вверх.
        /// </summary>
        public async Task MoveUp()
        {
            // Tilts up at 0.8 until MoveStop or the configured timeout.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveUp");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.Up), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveUp");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вниз.
        /// </summary>
        public async Task MoveDown()
        {
            // Tilts down at -0.8 until MoveStop or the configured timeout.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveDown");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.Down), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveDown");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Остановить камеру.
        /// </summary>
        public async Task MoveStop()
        {
            // Ends any continuous move started by the direction or zoom methods.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveStop");
                // The two true flags ask the camera to stop both pan/tilt and zoom, so this halts
                // every axis at once.
                await connection.StopAsync(_cameraParametrize.ProfileToken, true, true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveStop");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру в домашнюю позицию.
        /// </summary>
        public async Task MoveHome()
        {
            // Used by Init as well as by callers directly. It is the only method that writes
            // _homeReached.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                var cameraSpeed = GetFullSpeed();
                _logger.LogInformation(
                    $"Camera [{_cameraParametrize.IpAddress}] connected. GoToHome, with speed ({cameraSpeed.PanTilt.x}; {cameraSpeed.PanTilt.y}; {cameraSpeed.Zoom.x})");
                // Times the round trip of the home request, which lasts until the camera answers,
                // not necessarily until the motion ends.
                var s = new System.Diagnostics.Stopwatch();
                s.Start();
                await connection.GotoHomePositionAsync(_cameraParametrize.ProfileToken, cameraSpeed);
                // Set only when GotoHomePositionAsync completes without throwing. If the open or
                // the call fails, execution skips to the catch and the flag keeps its old value.
                _homeReached = true;
                s.Stop();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] reach HomePosition in {s.ElapsedMilliseconds}ms");
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown, so Init learns of the failure only through
                // _homeReached.
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveHome");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вверх и влево.
        /// </summary>
        public async Task MoveUpLeft()
        {
            // Moves up and left together at (x, y) = (-0.8, 0.8) until stopped or timed out.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveUpLeft");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken,
                    GetSpeed(MoveDirection.UpLeft), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveUpLeft");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вверх и вправо.
        /// </summary>
        public async Task MoveUpRight()
        {
            // Moves up and right together at (x, y) = (0.8, 0.8) until stopped or timed out.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveUpRight");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken,
                    GetSpeed(MoveDirection.UpRight), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveUpRight");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вниз и влево.
        /// </summary>
        public async Task MoveDownLeft()
        {
            // Moves down and left together at (x, y) = (-0.8, -0.8) until stopped or timed out.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveDownLeft");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken,
                    GetSpeed(MoveDirection.DownLeft), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveDownLeft");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру вниз и вправо.
        /// </summary>
        public async Task MoveDownRight()
        {
            // Moves down and right together at (x, y) = (0.8, -0.8) until stopped or timed out.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. MoveDownRight");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken,
                    GetSpeed(MoveDirection.DownRight), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> MoveDownRight");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Установка текущей позиции как пресета 
        /// </summary>
        /// <param name="Position">Номер пресета.</param>
        public async void SetPosition(int Position)
        {
            // Being async void, the method returns to its caller at the first await. The caller
            // cannot await completion or observe the result, and learns of a failure only through
            // the log.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation(
                    $"Camera [{_cameraParametrize.IpAddress}] connected. Set current position to preset: {Position}");
                // The preset name and token are both the decimal text of the number. For example,
                // Position 3 stores a preset named "3" with token "3", which is the same token
                // CallPosition(3) later sends.
                await connection.SetPresetAsync(new SetPresetRequest()
                {
                    PresetName = Convert.ToString(Position),
                    PresetToken = Convert.ToString(Position),
                    ProfileToken = _cameraParametrize.ProfileToken
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera [{_cameraParametrize.IpAddress}] -> SetPosition({Position})");
            }
            finally
            {
                _logger.LogInformation(
                    $"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Вызов пресета по номеру.
        /// </summary>
        /// <param name="Position">Номер пресета.</param>
        public void CallPosition(int Position)
        {
            // The work is started on the thread pool and not awaited, so CallPosition returns at
            // once, and both position events are raised on a pool thread.
            Task.Run(async () =>
            {
                using var connection = GetClient();
                try
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                    // Opening happens before any event, so a failed connection raises no position
                    // events at all.
                    await connection.OpenAsync();
                    
                    var cameraSpeed = GetFullSpeed();
                    _logger.LogInformation(
                        $"Camera [{_cameraParametrize.IpAddress}] connected. Move to present: {Position}, with speed ({cameraSpeed.PanTilt.x}; {cameraSpeed.PanTilt.y}; {cameraSpeed.Zoom.x})");
                    // Announces the start of the move with the MoveToPosition state and the preset
                    // number, before the request is sent.
                    Events.HandlerCameraPositionChanged(this, new CameraPositionChangedArgs(_cameraParametrize.IpAddress, false, CameraPosition.MoveToPosition, Position));
                    var s = new System.Diagnostics.Stopwatch();
                    s.Start();
                    // Looks up the preset by its decimal token, matching the token written by
                    // SetPosition, and moves there at the 0.95 speed from GetFullSpeed.
                    await connection.GotoPresetAsync(_cameraParametrize.ProfileToken, Convert.ToString(Position), cameraSpeed);
                    s.Stop();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] reach present: {Position} in {s.ElapsedMilliseconds}ms");
                    // Raised only if GotoPreset returned without throwing. After a failure,
                    // subscribers see MoveToPosition with no matching OnPosition.
                    Events.HandlerCameraPositionChanged(this, new CameraPositionChangedArgs(_cameraParametrize.IpAddress, false, CameraPosition.OnPosition, Position));
                }
                catch (Exception ex)
                {
                    // The exception message is appended to the log text as well as attached to the
                    // entry, so it appears even where the exception details are not shown.
                    _logger.LogError(ex, $"Camera [{_cameraParametrize.IpAddress}] CallPosition " + ex.Message);
                }
                finally
                {
                    _logger.LogInformation(
                        $"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                    if (connection.State == CommunicationState.Opened)
                    {
                        _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                        await connection.CloseAsync();
                        _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                    }
                }
            });
        }

        /// <summary>
        /// Передвинуть камеру на увеличение.
        /// </summary>
        public async Task ZoomIn()
        {
            // Zooms in at 0.8 while pan and tilt stay still, until stopped or the configured
            // timeout.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. ZoomIn");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.ZoomIn), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> ZoomIn");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }

        /// <summary>
        /// Передвинуть камеру на уменьшение.
        /// </summary>
        public async Task ZoomOut()
        {
            // Zooms out at -0.8 while pan and tilt stay still, until stopped or the configured
            // timeout.
            using var connection = GetClient();
            try
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connecting");
                await connection.OpenAsync();
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] connected. ZoomOut");
                await connection.ContinuousMoveAsync(_cameraParametrize.ProfileToken, GetSpeed(MoveDirection.ZoomOut), _cameraParametrize.DefaultTimeout);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Camera {_cameraParametrize.IpAddress} -> ZoomOut");
            }
            finally
            {
                _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] taks completed -> State {connection.State}");
                if (connection.State == CommunicationState.Opened)
                {
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconecting");
                    await connection.CloseAsync();
                    _logger.LogInformation($"Camera [{_cameraParametrize.IpAddress}] disconected");
                }
            }
        }


        /// <summary>
        /// Остановить изменения зума.
        /// </summary>
        public async Task ZoomStop()
        {
            // Delegates to MoveStop, which stops pan and tilt as well as zoom, so any move in
            // progress halts with the zoom.
            await MoveStop();
        }
    }
}

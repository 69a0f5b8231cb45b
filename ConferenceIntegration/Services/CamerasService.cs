/*
 * Keeps camera mappings in the shared MainModel and answers lookups against them.
 * UpdateCamerasList fetches the camera list from the ralreRo client and rebuilds three
 * collections: all camera presets, user-to-camera entries and microphone-to-camera entries. The
 * user and microphone lookups read those collections, and a successful lookup also copies the
 * found entry into CameraInfo.CameraAuto, so each query also selects the automatic camera.
 * SetManualCamera chooses a camera from AllCams, remembers its address and publishes its preset
 * slots to CameraInfo.CameraManual. Lookups see only what the last completed refresh loaded, so
 * they return empty values or 0 until UpdateCamerasList has filled the collections.
 */
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Camera;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using ralreRo.Rest.Client.Interface;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace ConferenceIntegration.Services
{
    internal class CamerasService : ICamerasService
    {
        #region Field
        private readonly ILogger<CamerasService> _logger;
        private readonly IeSesjaApi _ralreRoClient;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;
        /// <summary>
        /// Empty until SetManualCamera accepts an address. It is kept per service instance, while
        /// the other state lives in the injected MainModel.
        /// </summary>
        private string ManualCameraIp = string.Empty;
        #endregion

        #region Constructor
        public CamerasService(ILogger<CamerasService> logger, MainModel mainModel, AppSetting appSetting, IeSesjaApi ralreRoClient)
        {
            _logger = logger;
            _mainModel = mainModel;
            _appSetting = appSetting;
            _ralreRoClient = ralreRoClient;
        }
        #endregion

        #region Public Method
        public void UpdateCamerasList()
        {
            // Dispatcher.Invoke runs the async lambda on the UI thread but returns once the lambda
            // reaches its first await, so this method returns before the fetch completes and
            // callers cannot wait for the refresh. The continuation after the await resumes on the
            // UI thread, so the collections are changed there.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(async () =>
            {
                try
                {
                    var cameraData = await _ralreRoClient.GetCamsList();

                    // When the client returns null, a warning is logged and all three collections
                    // keep their previous contents.
                    if (cameraData == null)
                    {
                        _logger.LogWarning($"Brak danych dot kamer od esesji");
                        return;
                    }

                    // Each collection is cleared just before it is refilled. An exception outside
                    // a single entry, such as a null list in cameraData, goes to the outer catch
                    // and stops the refresh, so collections later in the sequence keep their old
                    // contents.
                    _mainModel.CameraInfo.AllCams.Clear();
                    foreach (var camera in cameraData.Cameras)
                    {
                        // The per-entry try lets a bad entry be logged with its dumped content and
                        // skipped, while the remaining entries are still loaded.
                        try
                        {
                            // A null OverlayNumber throws here, so a camera without an overlay is
                            // left out of AllCams rather than added with a default value.
                            _mainModel.CameraInfo.AllCams.Add(new CameraItem()
                            {
                                AdressIp = camera.AdressIp,
                                Overlay = camera.OverlayNumber ?? throw new ArgumentNullException(nameof(camera.OverlayNumber)),
                                PresetNumber = camera.PresetnNumber,
                                PresentName = camera.PresentName,
                            });
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, $"UpdateCamerasLis -> AllCams -> {Dumper.Dump(camera)}");
                        }
                    }
                    _mainModel.CameraInfo.Data.Clear();
                    foreach (var cameraUser in cameraData.CameraUsers)
                    {
                        try
                        {
                            // User entries copy OverlayNumber without a null check, so they are
                            // not dropped for a missing overlay the way camera and microphone
                            // entries are.
                            _mainModel.CameraInfo.Data.Add(new CameraUserItem()
                            {
                                AdressIp = cameraUser.AdressIp,
                                Overlay = cameraUser.OverlayNumber,
                                PresetName = cameraUser.PresentName,
                                PresetnNumber = cameraUser.PresetnNumber,
                                UserId = cameraUser.UserId
                            });
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, $"UpdateCamerasList -> CameraUsers -> {Dumper.Dump(cameraUser)}");
                        }
                    }
                    _mainModel.CameraInfo.CameraMicrophone.Clear();
                    foreach (var cameraMicrophone in cameraData.CameraMicrophones)
                    {
                        try
                        {
                            // As with AllCams, a microphone entry without OverlayNumber is logged
                            // and skipped.
                            _mainModel.CameraInfo.CameraMicrophone.Add(new CameraMicrophoneItem()
                            {
                                AddressIp = cameraMicrophone.AdressIp,
                                MicrophoneId = cameraMicrophone.MicrophoneId,
                                Overlay = cameraMicrophone.OverlayNumber ?? throw new ArgumentNullException(nameof(cameraMicrophone.OverlayNumber)),
                                PresetName = cameraMicrophone.PresentName,
                                PresetNumber = cameraMicrophone.PresetnNumber,
                            });
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, $"UpdateCamerasList -> CameraMicrophones -> {Dumper.Dump(cameraMicrophone)}");
                        }
                    }
                   
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "UpdateCamerasList");
                }
            }));
        }

        /// <summary>
        /// Returns an empty string when the user has no camera entry. Like the other ByUser
        /// getters, it goes through GetCamerDataByUser, so a match also updates CameraAuto.
        /// </summary>
        public string GetCameraIpByUser(int UserId)
        {
            var data = GetCamerDataByUser(UserId);
            if (data == null) return string.Empty;
            return data.CameraIp;
        }

        /// <summary>
        /// Returns 0 when the user has no camera entry.
        /// </summary>
        public int GetCameraPresetByUser(int UserId)
        {
            var data = GetCamerDataByUser(UserId);
            if (data == null) return 0;
            return data.CameraPreset;
        }

        public string GetCameraPresetNameByUser(int UserId)
        {
            var data = GetCamerDataByUser(UserId);
            if (data == null) return string.Empty;
            return data.CamerPresetName;
        }

        public int GetCameraOverlayByUser(int UserId)
        {
            var data = GetCamerDataByUser(UserId);
            if (data == null) return 0;
            return data.Overlay;
        }

        /// <summary>
        /// Takes the first entry in Data whose UserId matches, so with duplicate entries for one
        /// user the earliest loaded entry wins. On a match it also writes the IP, preset number,
        /// preset name and overlay into CameraAuto as the current automatic camera. With no match
        /// it returns null and leaves CameraAuto unchanged.
        /// </summary>
        public CameraUserData? GetCamerDataByUser(int userId)
        {
            var cameraData = _mainModel.CameraInfo.Data.Where(item => item.UserId == userId)
                .Select(cameraItem => new CameraUserData()
                {
                    CamerPresetName = cameraItem.PresetName,
                    CameraPreset = cameraItem.PresetnNumber,
                    CameraIp = cameraItem.AdressIp,
                    UserId = cameraItem.UserId,
                    Overlay = cameraItem.Overlay
                })
                .ToArray()
                .FirstOrDefault();

            if (cameraData != null)
            {
                _mainModel.CameraInfo.CameraAuto.CurrentPresetName = cameraData.CamerPresetName;
                _mainModel.CameraInfo.CameraAuto.CurrentCameraIp = cameraData.CameraIp;
                _mainModel.CameraInfo.CameraAuto.CurrentPresetNumber = cameraData.CameraPreset;
                _mainModel.CameraInfo.CameraAuto.CurrentCameraOverlay = cameraData.Overlay;
            }
            return cameraData;
        }

        /// <summary>
        /// Follows the same pattern as GetCamerDataByUser over CameraMicrophone, matching on
        /// MicrophoneId. The result carries MicrophoneId instead of UserId, and a match likewise
        /// overwrites CameraAuto.
        /// </summary>
        public CameraUserData? GetCamerDataByMicrophone(int microphoneId)
        {
            var cameraData = _mainModel.CameraInfo.CameraMicrophone.Where(item=> item.MicrophoneId == microphoneId)
                .Select(cameraItem => new CameraUserData()
                {
                    CamerPresetName = cameraItem.PresetName,
                    CameraPreset = cameraItem.PresetNumber,
                    CameraIp = cameraItem.AddressIp,
                    Overlay = cameraItem.Overlay,
                    MicrophoneId = cameraItem.MicrophoneId
                })
                .ToArray()
                .FirstOrDefault();

            if (cameraData != null)
            {
                _mainModel.CameraInfo.CameraAuto.CurrentPresetName = cameraData.CamerPresetName;
                _mainModel.CameraInfo.CameraAuto.CurrentCameraIp = cameraData.CameraIp;
                _mainModel.CameraInfo.CameraAuto.CurrentPresetNumber = cameraData.CameraPreset;
                _mainModel.CameraInfo.CameraAuto.CurrentCameraOverlay = cameraData.Overlay;
            }
            return cameraData;
        }

        public void SetManualCamera(string ipAddress)
        {
            // Null, empty or unknown addresses are ignored, leaving ManualCameraIp and
            // CameraManual unchanged. The match against AllCams ignores case, and the address is
            // stored exactly as passed.
            if (string.IsNullOrEmpty(ipAddress)) return;
            if (!_mainModel.CameraInfo.AllCams.Any(x => x.AdressIp.Equals(ipAddress, StringComparison.OrdinalIgnoreCase))) return;
            ManualCameraIp = ipAddress;
           // Every AllCams entry for the chosen camera becomes a named preset that keeps its
           // overlay.
           var selectedCamera = _mainModel.CameraInfo.AllCams
                .Where(x => x.AdressIp.Equals(ipAddress, StringComparison.OrdinalIgnoreCase))
                .Select(x => new PresetItem()
                    {
                        PresetId = x.PresetNumber,
                        PresetName = x.PresentName,
                        Overlay = x.Overlay
                    }).ToArray();
            // Slots 1 to 128 that no named preset uses become unnamed entries. For a camera with
            // presets 1 and 5, slots 2 to 4 and 6 to 128 are added, giving 128 entries sorted by
            // id. A preset number outside 1 to 128 is kept and sorted in, and a repeated preset
            // number appears once per entry.
            var freeSlot = Enumerable.Range(1, 128).Where(y => !selectedCamera.Any(x => x.PresetId == y))
            .Select(x => new PresetItem()
            {
                PresetId = x,
            }).ToArray();
            _mainModel.CameraInfo.CameraManual.CurrentCameraIp = ipAddress;
            // OrderBy is deferred, so the sort runs each time AvailablePreests is enumerated, over
            // the arrays built above.
            _mainModel.CameraInfo.CameraManual.AvailablePreests = selectedCamera.Concat(freeSlot).OrderBy(x => x.PresetId);
        }

        /// <summary>
        /// Distinct uses the default case-sensitive string comparison, unlike the case-insensitive
        /// match in SetManualCamera.
        /// </summary>
        public IEnumerable<string> GetCamerasIpAdress()
        {
            return _mainModel.CameraInfo.AllCams
            .Select(item => item.AdressIp)
            .Distinct()
            .ToArray();
        }

        public string GetCurrentManualCamera()
        {
            // Returns an empty string until SetManualCamera has accepted an address.
            return ManualCameraIp;
        }

        public string GetFirstCamera()
        {
            if (!_mainModel.CameraInfo.AllCams.Any()) return string.Empty;
            // Picks the first address, in AllCams order, of an entry with overlay 1. If cameras
            // exist but none has overlay 1, the result is still an empty string.
            return _mainModel.CameraInfo.AllCams.Where(x => x.Overlay == 1)
                .Select(item => item.AdressIp)
                .Distinct().FirstOrDefault(string.Empty);
        }

        /// <summary>
        /// Returns an empty string when no entry matches the microphone. Like the user lookups, a
        /// match updates CameraAuto.
        /// </summary>
        public string GetCameraIpByMicrophone(int MicrophoneID)
        {
            var data = GetCamerDataByMicrophone(MicrophoneID);
            if (data == null) return string.Empty;
            return data.CameraIp;
        }

        public int GetCameraPresetByMicrophone(int MicrophoneID)
        {
            var data = GetCamerDataByMicrophone(MicrophoneID);
            if (data == null) return 0;
            return data.CameraPreset;
        }

        public int GetCameraOverlayByMicrophone(int MicrophoneID)
        {
            var data = GetCamerDataByMicrophone(MicrophoneID);
            if (data == null) return 0;
            return data.Overlay;
        }

        /// <summary>
        /// Pobiera Ip dla kamery użytkownika lub z mikrofonu w zależnosci od typu pulpitu
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="microphoneId"></param>
        /// <returns></returns>
        public string GetCameraIp(int userId, int microphoneId)
        {
            // When IsNFC is set, the microphone mapping is used and userId is ignored; otherwise
            // microphoneId is ignored. Either path updates CameraAuto when a mapping is found.
            if (_appSetting.IsNFC)
            {
                return GetCameraIpByMicrophone(microphoneId);
            }
            else
            {
                return GetCameraIpByUser(userId);
            }
        }

        /// <summary>
        /// Pobiera preset dla kamery użytkownika lub z mikrofonu w zależnosci od typu pulpitu
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="microphoneId"></param>
        /// <returns></returns>
        public int GetCameraPreset(int userId, int microphoneId)
        {
            // Uses the same IsNFC switch as GetCameraIp and returns 0 when no preset mapping is
            // found.
            if (_appSetting.IsNFC)
            {
                return GetCameraPresetByMicrophone(microphoneId);
            }
            else
            {
                return GetCameraPresetByUser(userId);
            }
        }

        /// <summary>
        /// Pobiera overlay kamery użytkownika lub z mikrofonu w zależnosci od typu pulpitu
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="microphoneId"></param>
        /// <returns></returns>
        public int GetCameraOverlay(int userId, int microphoneId)
        {
            // Uses the same IsNFC switch and returns 0 when no overlay mapping is found.
            if (_appSetting.IsNFC)
            {
                return GetCameraOverlayByMicrophone(microphoneId);
            }
            else
            {
                return GetCameraOverlayByUser(userId);
            }
        }
        #endregion
    }
}

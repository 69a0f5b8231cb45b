/*
 * Diagnostic window that logs the Telmelor device's packet traffic and connection state into the
 * shared MainModel's diagnostics list. The constructor subscribes to the device's events. Each
 * handler marshals to the UI dispatcher with a blocking Invoke, appends a timestamped
 * DiagnosticsItem tagged with a direction, and logs any exception instead of letting it escape.
 * Packets are shown through ToHexString, and state changes are shown as "ip -> state". Key and
 * click handlers add text filters, clear the filters, or clear the logged items in the same model.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Common;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using Microsoft.Extensions.Logging;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Telmelor.Library.Event.Common.Args;
using Telmelor.Library.Event.Device.Args;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Logika interakcji dla klasy TelmelorDiagnostics.xaml
    /// </summary>
    public partial class TelmelorDiagnostics : Window
    {
        private readonly ILogger<TelmelorDiagnostics> _logger;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;
        /// <summary>
        /// From the constructor onward, its events hold references to this window's handlers.
        /// Because the window is registered as a singleton, there is one set of subscriptions per
        /// container.
        /// </summary>
        private readonly ITelmelorDevice _telmelor;

        public TelmelorDiagnostics(ILogger<TelmelorDiagnostics> logger, MainModel mainModel, AppSetting appSetting, ITelmelorDevice telmelor)
        {
            _logger = logger;
            _mainModel = mainModel;
            _appSetting = appSetting;
            _telmelor = telmelor;

            // Subscribing before InitializeComponent is harmless because the handlers touch only
            // the model and the logger, not the window's controls.
            _telmelor.Events.Common.DeviceToAppPacket += Common_DeviceToAppPacket;
            _telmelor.Events.Common.AppToDevicePacket += Common_AppToDevicePacket;

            _telmelor.Events.Device.DeviceConnected += Device_DeviceConnected;
            _telmelor.Events.Device.DeviceDisconnected += Device_DeviceDisconnected;
            _telmelor.Events.Device.DeviceReady += Device_DeviceReady;
            _telmelor.Events.Device.DeviceDisconnecting += Device_DeviceDisconnecting;
            _telmelor.Events.Device.DeviceConnecting += Device_DeviceConnecting;

            // DataContext is set to the shared MainModel, so the window reads the same diagnostics
            // items and filters that the handlers write.
            this.DataContext = _mainModel;

            InitializeComponent();
        }

        private void Device_DeviceConnecting(object? sender, DeviceConnectingArgs e)
        {
            // Invoke makes the device's raising thread wait until the item has been added on the
            // UI thread, so Items is changed only there.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => 
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = $"{e.Ip} -> {e.State}",
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    // The exception is logged with the handler name as the message and is caught
                    // inside the delegate, so it never travels back through Invoke to the device
                    // event.
                    _logger.LogError(ex, nameof(Device_DeviceConnecting));
                }
            }));
        }

        private void Device_DeviceDisconnecting(object? sender, DeviceDisconnectingArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = $"{e.Ip} -> {e.State}",
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Device_DeviceDisconnecting));
                }
            }));
        }

        private void Device_DeviceReady(object? sender, DeviceReadyArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = $"{_appSetting.IpAddress} -> Ready",
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Device_DeviceReady));
                }
            }));
        }

        private void Device_DeviceDisconnected(object? sender, DeviceDisconnectedArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = $"{e.Ip} -> {e.State}",
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Device_DeviceDisconnected));
                }
            }));
        }

        private void Device_DeviceConnected(object? sender, DeviceConnectedArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = $"{e.Ip} -> {e.State}",
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Device_DeviceConnected));
                }
            }));
        }
        private void Common_AppToDevicePacket(object? sender, AppToDevicePacketArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    // Only outgoing packets are tagged AppToExternal; every other handler here,
                    // including the connection state changes, uses ExternalToApp.
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = e.Data.ToHexString(),
                        Direction = TelegramDirection.AppToExternal,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Common_AppToDevicePacket));
                }
            }));
        }

        private void Common_DeviceToAppPacket(object? sender, DeviceToAppPacketArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    _mainModel.TelmelorDiagnostics.Items.Add(new DiagnosticsItem
                    {
                        Data = e.Data.ToHexString(),
                        Direction = TelegramDirection.ExternalToApp,
                        Timestamp = DateTime.Now
                    });
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(Common_DeviceToAppPacket));
                }
            }));
        }

        private void filterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter commits a filter; any other key release returns with nothing changed.
                if (e.Key is not Key.Enter)
                    return;

                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    // The string is built from the text before the box is cleared. An empty box
                    // still adds an empty filter.
                    _mainModel.TelmelorDiagnostics.Filters.Add(new string(filterTextBox.Text.AsSpan()));
                    this.filterTextBox.Text = string.Empty;
                }));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(filterTextBox_KeyUp));
            }
        }

        private void clearFilters_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    // Removes every filter; the logged items stay.
                    _mainModel.TelmelorDiagnostics.Filters.Clear();
                }));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(clearFilters_Click));
            }
        }

        private void clearLogs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    // Removes every logged item; the filters stay in place, so new entries are
                    // still subject to them.
                    _mainModel.TelmelorDiagnostics.Items.Clear();
                }));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(clearLogs_Click));
            }
        }
    }
}

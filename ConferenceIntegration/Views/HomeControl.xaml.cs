/*
 * Code-behind for the home panel with a single connect/disconnect button, zatwierdzBtn. A click
 * runs Connect or Disconnect on a worker thread, chosen by ControlUnitInfo.IsConnected, and shows
 * a wait cursor. The status service's AppReady, AnySystemsDisconnected and AllSystemDisconnected
 * events then set the application state and enable or disable the button, while the device's
 * ConnectingFailed event puts the retry details into a label. Since these events and the worker
 * may run off the UI thread, control updates go through the controls' Dispatcher or
 * DispatherUIHelper. The error paths restore the button and state themselves and show a translated
 * message.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Events.App.Args;
using ConferenceIntegration.Events.Device.Args;
using ConferenceIntegration.Helpers.UI;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading.Tasks;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for HomeControl.xaml
    /// </summary>
    public partial class HomeControl : UserControl
    {
        #region Set declartion

        private readonly ILogger<HomeControl> logger;
        private readonly AppSetting appSetting;
        private readonly MainModel mainModel;
        private readonly IIntegrationService integrationService;
        private readonly IApplicationComponentStatusService applicationComponentStatusService;
        private readonly ILanguageSwitcher languageSwitcher;
        private readonly Loader loader;

        #endregion Set declartion

        #region Setup

        public HomeControl(ILogger<HomeControl> logger, IIntegrationService integrationService, Loader loader, MainModel mainModel, AppSetting appSetting, IApplicationComponentStatusService applicationComponentStatusService, ILanguageSwitcher languageSwitcher)
        {
            this.logger = logger;
            this.integrationService = integrationService;
            this.languageSwitcher = languageSwitcher;
            this.loader = loader;
            this.mainModel = mainModel;
            this.appSetting = appSetting;
            this.applicationComponentStatusService = applicationComponentStatusService;
            // These events drive the state after a successful click: Connect or Disconnect returns
            // with the wait cursor and disabled button still in place until one of these handlers
            // changes them.
            this.applicationComponentStatusService.Events.AppReady += Events_AppReady;
            this.applicationComponentStatusService.Events.AnySystemsDisconnected += Events_AnySystemsDisconnected;
            this.applicationComponentStatusService.Events.AllSystemDisconnected += Events_AllSystemDisconnected;
            this.integrationService.Events.Device.ConnectingFailed += Device_ConnectingFailed;

            InitializeComponent();

            Loaded += HomeControl_Loaded;

            // Anonymous object exposing the two models as read-only properties named appSetting
            // and mainModel, so XAML binding paths start with one of those names. The object
            // itself never changes, so updates reach the view only through the models' own
            // notifications.
            DataContext = new
            {
                appSetting,
                mainModel
            };
        }

        private void Events_AllSystemDisconnected(object? sender, AllSystemDisconnectedArgs e)
        {
            mainModel.AppCursor = System.Windows.Input.Cursors.Arrow;

            // Invoke with Send priority runs the update synchronously at the highest dispatcher
            // priority, so the button and state are set before this handler returns to the event
            // source.
            zatwierdzBtn.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                zatwierdzBtn.IsEnabled = true;
                mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Disconnected;
            }));
        }

        private void Events_AnySystemsDisconnected(object? sender, AnySystemsDisconnectedArgs e)
        {

            // Losing only some systems disables the button and shows Connecting; it stays disabled
            // until AppReady or AllSystemDisconnected enables it again.
            zatwierdzBtn.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                zatwierdzBtn.IsEnabled = false;
                mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Connecting;
            }));
        }

        private void Events_AppReady(object? sender, AppReadyArgs e)
        {
            mainModel.AppCursor = System.Windows.Input.Cursors.Arrow;

            zatwierdzBtn.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                zatwierdzBtn.IsEnabled = true;
                mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Connected;
            }));
        }

        private void Device_ConnectingFailed(object? sender, ConnectingFailedArgs e)
        {
            mainModel.AppCursor = System.Windows.Input.Cursors.Arrow;

            connetingFailedlbl.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                // The translated text serves as a format string that receives ConnectAttempt as
                // argument 0 and ConnectInterval as argument 1.
                connetingFailedlbl.Content = string.Format(languageSwitcher.GetTransalte("HomeViewButtonConnectionFailed"), e.ConnectAttempt, e.ConnectInterval);
            }));
        }

        private void HomeControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire each time the panel is shown, and the shared cursor is reset to
            // Arrow on every one.
            mainModel.AppCursor = System.Windows.Input.Cursors.Arrow;
        }

        #endregion Setup

        #region Logic

        private void ZatwierdzButton(object sender, RoutedEventArgs e)
        {
            // Set on the UI thread before the work starts. On success it is reset to Arrow by the
            // status event handlers, not in this method.
            mainModel.AppCursor = System.Windows.Input.Cursors.Wait;

            // Task.Run keeps Connect and Disconnect off the UI thread. The returned task is not
            // awaited, so exceptions must be handled inside the lambda.
            Task.Run(async () =>
            {
                try
                {
                    // IsConnected picks the direction: connected means this click disconnects,
                    // otherwise it connects. Both branches disable the button before the call so a
                    // second click cannot start a parallel one.
                    if (mainModel.ControlUnitInfo.IsConnected)
                    {
                        mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Disconnecting;
                        DispatherUIHelper.UpdateButtonState(zatwierdzBtn, false);
                        await integrationService.Disconnect();
                    }
                    else
                    {
                        mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Connecting;
                        DispatherUIHelper.UpdateButtonState(zatwierdzBtn, false);
                        await integrationService.Connect();
                    }
                }
                catch (TimeoutException exp)
                {
                    // Disconnect clears whatever was partly connected before the state is set to
                    // Disconnected and the button is enabled again.
                    await integrationService.Disconnect();

                    mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Disconnected;
                    DispatherUIHelper.UpdateButtonState(zatwierdzBtn, true);

                    System.Windows.MessageBox.Show(languageSwitcher.GetTransalte("HomeViewButtonCannotConnectMessage"));
                    logger.LogError(exp, "Wystąpił problem z połączeniem się z systemami zenętrznymi");
                }
                catch (InvalidOperationException ioExp)
                {
                    logger.LogError(ioExp, ioExp.Message);
                    Debug.WriteLine(ioExp.Message);

                    mainModel.AppCursor = System.Windows.Input.Cursors.Arrow;
                    // No Disconnect here; the state falls back to whatever IsConnected reports.
                    // For example, a failed disconnect while still connected shows Connected
                    // again.
                    mainModel.ApplicationComponentStatus.ActualApplicationState = mainModel.ControlUnitInfo.IsConnected
                        ? ApplicationComponentState.Connected
                        : ApplicationComponentState.Disconnected;
                    DispatherUIHelper.UpdateButtonState(zatwierdzBtn, true);

                    System.Windows.MessageBox.Show(languageSwitcher.GetTransalte("HomeViewButtonCannotConnectMessage"));
                }
                catch (Exception exp)
                {
                    // Any other failure is handled like a timeout: disconnect, mark Disconnected,
                    // enable the button and report. This catch must come after the more specific
                    // ones, or they would never be reached.
                    await integrationService.Disconnect();

                    mainModel.ApplicationComponentStatus.ActualApplicationState = ApplicationComponentState.Disconnected;
                    DispatherUIHelper.UpdateButtonState(zatwierdzBtn, true);

                    System.Windows.MessageBox.Show(languageSwitcher.GetTransalte("HomeViewButtonCannotConnectMessage"));
                    logger.LogError(exp, "Wystąpił problem z połączeniem się z systemami zenętrznymi");
                }
            });
        }

        #endregion Logic
    }
}

/*
 * Hosts the application shell: one content grid into which the menu swaps the injected screen
 * controls, plus log collection, language switching and close handling. The constructor records
 * the app version on MainModel, which App's update check later parses. It also points the log
 * archiver at the logs folder and hooks the window's lifecycle events. On load the chosen language
 * is applied and the home screen is shown; closing asks for confirmation in Closing and then
 * blocks in Closed until the integration service has finished ClosingApp. An archive run starts in
 * createDiagnosticsData_Click and ends in Events_ArchiveCreated, which offers to open the result.
 */
using System.Windows;
using System.IO;
using ConferenceIntegration.Models.Setting;
using System;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using System.Linq;
using System.Reflection;
using ConferenceIntegration.Models.Global;
using Common.Zipper.Interface;
using Common.Zipper.Events.Archiver.Args;
using ConferenceIntegration.Views;
using Microsoft.Extensions.Configuration;
using ConferenceIntegration.Services.Interfaces;

namespace ConferenceIntegration
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly ILogger<MainWindow> logger;
        private readonly IIntegrationService integrationService;
        private readonly IArchiver onDemandArchiver;
        private readonly ILanguageSwitcher languageSwitcher;
        private readonly INotificationService notificationService;
        private readonly IConfiguration config;
        private readonly MainModel mainModel;
        private readonly AppSetting appSetting;
        private readonly HomeControl homeControl;
        private readonly UsersControl usersControl;
        private readonly SettingsControl settingsControl;
        private readonly MicrophoneControl microphoneControl;
        private readonly CentralUnitControl centralUnitControl;
        private readonly SpeakersControl speakersControl;
        private readonly CameraControl cameraControl;
        private readonly TestModeControl testModeControl;
        private readonly IntegrationTest integrationTest;
        private readonly Loader loader;

        public MainWindow(ILogger<MainWindow> logger, IIntegrationService integrationService, SettingsControl settingsControl, Loader loader, HomeControl homeControl, MainModel mainModel, AppSetting appSetting, UsersControl usersControl, CentralUnitControl centralUnitControl, SpeakersControl speakersControl, MicrophoneControl microphoneControl,
            IArchiver archiver, CameraControl cameraControl, TestModeControl testModeControl, ILanguageSwitcher languageSwitcher, INotificationService notificationService, IConfiguration config, IntegrationTest integrationTest)
        {
            this.logger = logger;
            this.loader = loader;
            this.languageSwitcher = languageSwitcher;
            this.integrationService = integrationService;
            this.homeControl = homeControl;
            this.mainModel = mainModel;
            this.appSetting = appSetting;
            this.centralUnitControl = centralUnitControl;
            // This is the informational version without the build metadata after the plus sign, so
            // 1.4.2+a1b2c3 gives 1.4.2. Without the attribute the version is empty, and App's
            // update check then stops at its version parse.
            this.mainModel.AppVersion = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion?.Split("+").FirstOrDefault() ?? string.Empty;
            this.logger.LogInformation("Integracja zainicjowana w wersji: " + this.mainModel.AppVersion);
            this.settingsControl = settingsControl;
            this.usersControl = usersControl;
            this.cameraControl = cameraControl;
            this.centralUnitControl = centralUnitControl;
            this.speakersControl = speakersControl;
            this.microphoneControl = microphoneControl;
            this.onDemandArchiver = archiver;
            this.testModeControl = testModeControl;
            this.integrationTest = integrationTest;
            this.notificationService = notificationService;
            this.config = config;

            this.speakersControl = speakersControl;
            InitializeComponent();
            // Logs are read from the logs folder under the current directory, the same base App
            // uses for appsettings.json and for the updates folder.
            this.onDemandArchiver.SetSourcePath(@$"{Directory.GetCurrentDirectory()}{Path.DirectorySeparatorChar}logs");
            // Archive names start with Token_Kid, taken from the settings as they are when the
            // window is built.
            this.onDemandArchiver.SetBaseName($"{this.appSetting.Token}_{this.appSetting.Kid}");
            this.onDemandArchiver.Events.ArchiveCreated += Events_ArchiveCreated;
            Loaded += MainWindow_Loaded;
            Closing += MainWindow_Closing;
            Closed += MainWindow_Closed;
            // A missing key reads as false, so manual muting stays off unless it is configured.
            this.mainModel.ControlUnitInfo.SupportsMuteMicrophones = this.config.GetValue<bool>("Integration:SupportManualMuteMicrophone");
            // An anonymous object lets the XAML bind to both models through paths that start with
            // MainModel or AppSetting.
            DataContext = new
            {
                MainModel = this.mainModel,
                AppSetting = this.appSetting
            };
            this.config = config;
        }

        private void Events_ArchiveCreated(object? sender, ArchiveCreatedArgs e)
        {
            MessageBoxResult result = MessageBox.Show(languageSwitcher.GetTransalte("GlobalLogsCollectionBody"), languageSwitcher.GetTransalte("GlobalLogsCollectionTitle"), MessageBoxButton.YesNo, MessageBoxImage.Information);
            // Only Yes opens Explorer on the archive's path; No just closes the message.
            if (result == MessageBoxResult.Yes) System.Diagnostics.Process.Start("explorer.exe", e.Path);
        }

        /// <summary>
        /// Closed fires only after Closing has accepted the close. The service call runs on a
        /// worker thread and the window waits for it before shutdown continues.
        /// </summary>
        private void MainWindow_Closed(object? sender, EventArgs e)
        {
            // Awaiting inside Task.Run keeps the continuations off the UI thread, which is blocked
            // by GetResult and would otherwise deadlock. The extra 500 ms holds the close for half
            // a second after ClosingApp returns.
            Task.Run(async () =>
            {
                await integrationService.ClosingApp();
                await Task.Delay(500);
            }).GetAwaiter().GetResult();
        }

        private void MainWindow_Closing(object? sender, CancelEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(languageSwitcher.GetTransalte("GlobalCloseAppWarningBody"), languageSwitcher.GetTransalte("GlobalCloseAppWarningTitle"), MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
            // No, Cancel and dismissing the box all keep the window open; only Yes lets the close
            // go on to Closed.
            if (result != MessageBoxResult.Yes) e.Cancel = true;
        }

        private void MainWindow_Loaded(object? sender, RoutedEventArgs e)
        {
            // The language is applied before any screen is shown, so the home screen appears
            // already translated.
            languageSwitcher.SwitchLanguage(mainModel.I18n.SelectedLanguage.CultureInfo);
            // Owning the loader keeps it above the main window; it is visible only while the grid
            // content is being swapped.
            loader.Owner = this;
            loader.Show();
            GridPrincipal.Children.Clear();
            GridPrincipal.Children.Add(homeControl);
            loader.Hide();
        }

        /// <summary>
        /// The guard covers SelectionChanged firing during InitializeComponent before GridPrincipal
        /// exists. Menu indices follow the ListViewItem order in the XAML: 0 Home through 7 Test
        /// mode and 8 Integration test. Any other index, including -1 for no selection, leaves the
        /// current screen as it is.
        /// </summary>
        private void ListViewMenu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (GridPrincipal == null) return;
            int SelectedIndex = ListViewMenu.SelectedIndex;
            // The highlight moves before the screen changes, even for an index that has no screen.
            MoveCursorMenu(SelectedIndex);
            switch (SelectedIndex)
            {
                case 0:
                    // Clearing first leaves a single screen in the grid. The screens are the
                    // injected instances, so going back to one shows the same object with whatever
                    // state it kept.
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(homeControl);
                    break;
                case 1:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(usersControl);
                    break;
                case 2:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(settingsControl);
                    break;
                case 3:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(centralUnitControl);
                    break;
                case 4:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(microphoneControl);
                    break;
                case 5:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(speakersControl);
                    break;
                case 6:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(cameraControl);
                    break;
                case 7:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(testModeControl);
                    break;
                case 8:
                    GridPrincipal.Children.Clear();
                    GridPrincipal.Children.Add(integrationTest);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Only the chosen menu item is painted; the others go back to their default colours.
        /// </summary>
        private void MoveCursorMenu(int index)
        {
            foreach (ListViewItem item in ListViewMenu.Items)
            {
                // ClearValue drops the local brushes set by an earlier selection, so each item
                // falls back to its style or default colours.
                item.ClearValue(BackgroundProperty);
                item.ClearValue(ForegroundProperty);
            }
            // An index of -1 from a cleared selection, or an item that is not a ListViewItem,
            // leaves every item unpainted.
            if (index < 0 || ListViewMenu.Items[index] is not ListViewItem chosen) return;
            chosen.Background = System.Windows.Media.Brushes.Black;
            chosen.Foreground = System.Windows.Media.Brushes.White;
        }

        private void createDiagnosticsData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With name validation and the file existence check turned off, the user can
                // browse into a folder and accept the placeholder file name; only its directory is
                // used.
                Microsoft.Win32.OpenFileDialog dlg = new()
                {
                    ValidateNames = false,
                    CheckFileExists = false,
                    CheckPathExists = true,
                    FileName = "Wybierz folder"
                };

                // Show open folder dialog box
                if (dlg.ShowDialog() == true)
                {
                    // Retrieve the selected folder path
                    string path = System.IO.Path.GetDirectoryName(dlg.FileName) ?? throw new ArgumentNullException(nameof(dlg.FileName));
                    // For example, accepting inside C:\Logs returns the placeholder name under
                    // C:\Logs, and GetDirectoryName gives C:\Logs as the archive destination.
                    onDemandArchiver.SetDestinationPath(path);
                    // Completion is reported through ArchiveCreated, which Events_ArchiveCreated
                    // handles.
                    onDemandArchiver.Run();
                }
            }
            catch (Exception ex)
            {
                // Errors, including a returned path with no directory part, are logged under the
                // handler's name, and the window stays as it is.
                logger.LogError(ex, nameof(createDiagnosticsData_Click));
            }
        }

        private void Label_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void languageSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both the formatting culture and the resource-lookup culture of the UI thread are set
            // before the switcher reloads the texts for the same language.
            System.Threading.Thread.CurrentThread.CurrentCulture = mainModel.I18n.SelectedLanguage.CultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = mainModel.I18n.SelectedLanguage.CultureInfo;
            languageSwitcher.SwitchLanguage(mainModel.I18n.SelectedLanguage.CultureInfo);
        }
    }
}

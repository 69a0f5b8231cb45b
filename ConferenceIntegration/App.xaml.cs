/*
 * Builds the app's configuration and service container, then drives startup: reading the
 * command-line mode, a splash screen, loading settings, showing the main window, an update check
 * and, in debug mode, a diagnostics window. The constructor has to finish first, because every
 * later step resolves its objects from serviceProvider. CheckForUpdate signs in to the update
 * client and compares the newest release with the version MainWindow stored on MainModel. It then
 * wires the update window's buttons to DownloadUpdate, which hands back the downloaded package's
 * path. OnExit shuts NLog down last.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Helpers.Linq;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.ServiceCollectionExtensions;
using ConferenceIntegration.Services.Interfaces;
using ConferenceIntegration.Views;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using System;
using System.Windows;
using ralreRo.WebSocketClient.ServiceCollectionExtensions;
using Telmelor.Library.ServiceCollectionExtensions;
using Common.Zipper.Extensions;
using Telmelor.CameraLibraryOnvif.Extensions;
using ralreRo.Rest.Client;
using vMix.Library.Extensions;
using NLogEncrypt;
using ConferenceIntegration.Models.Setting;
using SelvaFen.Client;
using SelvaFen.Client.Interface;
using SelvaFen.Client.Models;
using SelvaFen.Client.Components.Integration.Events.Args;
using System.Diagnostics;
using System.IO;
using NLog;

namespace ConferenceIntegration
{
    public partial class App : Application
    {
        /// <summary>
        /// The Encrypt layout renderer is registered before the logger is created, so NLog layouts
        /// that name it can be resolved when its configuration loads.
        /// </summary>
        private readonly NLog.Logger logger = NLog.LogManager.Setup().SetupExtensions(s => s.RegisterLayoutRenderer<EncryptLayoutRendererWrapper>("Encrypt")).GetCurrentClassLogger();

        private readonly IServiceProvider serviceProvider;

        private readonly IConfiguration configuration;

        public App()
        {
            try
            {
                // appsettings.json is required: if it is missing, Build throws, the catch shows
                // the message and both readonly fields stay null, so every later lookup on
                // serviceProvider throws as well.
                var builder = new ConfigurationBuilder()
                .SetBasePath(System.IO.Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);

                configuration = builder.Build();

                var services = new ServiceCollection();
                ConfigureServices(services);
                serviceProvider = services.BuildServiceProvider();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ConfigureServices(IServiceCollection services)
        {
            services.AddLogging(options =>
            {
                // Other providers are removed and the minimum level is Trace, so every level
                // reaches NLog and its own rules decide what gets written.
                options.ClearProviders();
                options.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Trace);
                options.AddNLog();
            });
            // The factory returns the configuration built in the constructor, so each transient
            // resolve of IConfiguration yields that one instance; ParseAppArgument relies on this
            // when it writes Global:Debug.
            services.AddTransient(sp => configuration);

            #region Project services
            services.AddModels();
            services.AddViews();
            services.AddServices();
            services.AddValidators();
            #endregion

            #region Product library services
            // Biblioteka do obsługi mikrofonów i urzadzeń internetowych
            _ = services.RegisterTelmelorLibrary();
            // Biblioteka do nawiązania połączenia e-sesja
            _ = services.AddeSesjaWebSocket();
            // Biblioteka do nawiązania połączenia e-sesja
            _ = services.AddeSesjaApi();
            // Biblioteka do obsługi kamer
            _ = services.AddTelmelorCameraOnvif();
            // Biblioteka do obsługi vMix
            _ = services.AddvMix();
            // Biblioteka do paczkowania logów
            _ = services.AddZipper();
            // Klient serwera aktualizacji
            services.AddSingleton<ISelvaFenClient, SelvaFenClient>();
            #endregion Product library services

        }

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                // Runs before base.OnStartup raises Startup, so the mode is already on MainModel
                // and in the configuration by then.
                ParseAppArgument(e.Args);

                SplashScreen splash = new SplashScreen("/Resource/Logo/logo-apki-1.png");
                // With both arguments true, the splash closes by itself once the application has
                // loaded and stays topmost until then.
                splash.Show(true, true);
                base.OnStartup(e);
                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Flushes and closes the NLog targets, so entries still buffered are written before
            // the process ends.
            NLog.LogManager.Shutdown();
            base.OnExit(e);
        }

        private void Loaded(object sender, StartupEventArgs e)
        {
            // Settings are loaded and the status service is initialised before MainWindow is
            // resolved, because its constructor reads AppSetting.Token and Kid for the log archive
            // name.
            ISettingService? settingService = serviceProvider.GetService<ISettingService>();
            settingService?.LoadAppConfig();
            IApplicationComponentStatusService? applicationStatus = serviceProvider.GetService<IApplicationComponentStatusService>();
            applicationStatus?.Init();
            MainWindow? mainWindow = serviceProvider.GetService<MainWindow>();
            mainWindow?.Show();
            MainModel? mainModel = serviceProvider.GetService<MainModel>();
            // MainWindow sets MainModel.AppVersion when it is built, so the check runs after it.
            _ = CheckForUpdate();
            // In debug mode the diagnostics screen opens next to the main window, and a warning
            // reminds the user of the mode.
            if(mainModel?.ApplicationMode == Enums.ApplicationMode.Debug)
            {
                TelmelorDiagnostics? screen = serviceProvider.GetService<TelmelorDiagnostics>();
                screen?.Show();
                MessageBox.Show("Aplikacja pracuje w trybie debugu", "Alert", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Signs the update client in with the loaded settings and the server address from
        /// "SelvaFen:BaseAddress", and shows the update window when the newest published release
        /// is newer than this version. A Kid of 0 makes the client skip the sign-in, and then
        /// nothing is checked.
        /// </summary>
        private async Task CheckForUpdate()
        {
            try
            {
                AppSetting appSetting = serviceProvider.GetRequiredService<AppSetting>();
                MainModel mainModel = serviceProvider.GetRequiredService<MainModel>();
                ISelvaFenClient client = serviceProvider.GetRequiredService<ISelvaFenClient>();
                // When SelvaFen:BaseAddress is missing from the configuration, the BaseAddress of
                // a fresh ClientSettings is used instead.
                await client.SetSettigs(new ClientSettings() { Token = appSetting.Token, Kid = appSetting.Kid, Rid = appSetting.Rid, BaseAddress = configuration["SelvaFen:BaseAddress"] ?? new ClientSettings().BaseAddress });
                // Integration stays null when the sign-in was skipped, which ends the check
                // without a window.
                if (client.Integration == null) return;

                var release = await client.Integration.GetNewestRelease();
                // Release 2.1.0 against AppVersion 2.1 shows the window, because System.Version
                // ranks the missing build part lower. A tag such as 2.1.0-rc fails TryParse and
                // ends the check, as do an empty AppVersion and a release without a file id.
                if (release?.File?.Id == null || !Version.TryParse(release.Version, out Version? newVersion)
                    || !Version.TryParse(mainModel.AppVersion, out Version? currentVersion) || newVersion <= currentVersion) return;

                VersionDownload window = serviceProvider.GetRequiredService<VersionDownload>();
                window.SetCurrentVersion(mainModel.AppVersion);
                window.SetNewVersion(release.Version);
                window.SetDownloadUrl(release.File.RelativePath ?? string.Empty);
                // File.Id is known to be non-null from the check above.
                window.SetResourceId(release.File.Id.Value);
                // The client reports progress from the downloading thread; the window takes
                // (downloaded, total), the client gives (total, downloaded).
                client.Integration.Events.DownloadProgress += (s, args) => window.Dispatcher.Invoke(() => window.SetDownloadProgress(args.TotalBytesDownloaded, args.TotalBytes, args.Percent));
                // Download only fetches the package; Update below also launches it.
                window.Events.Download += async (s, args) => await DownloadUpdate(client, window, args.DownloadUrl, args.ResourceId);
                window.Events.Update += async (s, args) =>
                {
                    string? package = await DownloadUpdate(client, window, args.DownloadUrl, args.ResourceId);
                    // Shell execute opens the package through its registered file handler; a null
                    // path, meaning the download failed, starts nothing.
                    if (package != null) Process.Start(new ProcessStartInfo(package) { UseShellExecute = true });
                };
                window.Show();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Update check failed");
            }
        }

        /// <summary>
        /// Downloads the package into the app's "updates" folder and reports it downloaded.
        /// Returns the package's path, or null when the download failed. The window leaves its
        /// busy state only through SetDownloadCompleted, so that runs either way.
        /// </summary>
        private async Task<string?> DownloadUpdate(ISelvaFenClient client, VersionDownload window, string url, Guid resourceId)
        {
            string? package = null;
            // The path arrives through the client's DownloadCompleted event rather than from the
            // awaited task, so this handler copies it into the local.
            EventHandler<DownloadCompletedArgs> completed = (s, args) => package = args.FilePath;
            client.Integration.Events.DownloadCompleted += completed;
            try
            {
                // CreateDirectory returns the existing folder when it is already there, so
                // repeated downloads share the same updates folder.
                string folder = Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "updates")).FullName;
                await client.Integration.DownloadIntegration(url, folder);
                // The resource is reported downloaded only after DownloadIntegration completes
                // without throwing.
                await client.Resource.SetDownload(resourceId);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Update download failed");
                package = null;
            }
            finally
            {
                // Each call subscribes its own handler, so removing it here stops one call from
                // writing into a later call's result.
                client.Integration.Events.DownloadCompleted -= completed;
                window.SetDownloadCompleted();
            }
            // Also null when DownloadCompleted never fired, even if nothing threw.
            return package;
        }

        private void ParseAppArgument(string[] args)
        {
            // With no arguments, MainModel.ApplicationMode and Global:Debug are left as they are.
            if (args.Length == 0) return;
            // An argument equal to --debug in any letter case selects debug; otherwise
            // --production is used. For example, --debug becomes debug, then Debug, then
            // ApplicationMode.Debug; with no match, --production becomes Production, and
            // Production is also the fallback passed to ToEnum.
            ApplicationMode applicationMode = args.Where(arg => arg.Equals("--debug", StringComparison.OrdinalIgnoreCase)).FirstOrDefault("--production").Replace("--", "").FirstCharToUpper().ToEnum<ApplicationMode>(ApplicationMode.Production);
            MainModel? mainModel = serviceProvider.GetService<MainModel>();
            IConfiguration? configuration = serviceProvider.GetService<IConfiguration>();
            // The value goes into the configuration instance shared through the container, not
            // into appsettings.json.
            configuration!["Global:Debug"] = applicationMode == ApplicationMode.Debug ? "true" : "false";
            if (mainModel != null) mainModel.ApplicationMode = applicationMode;
        }
    }
}

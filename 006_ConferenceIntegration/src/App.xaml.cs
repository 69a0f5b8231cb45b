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
using NLog;

namespace ConferenceIntegration
{
    public partial class App : Application
    {
        /// <summary>
        /// The "Encrypt" layout renderer is registered before the class logger is created, so NLog
        /// configuration that uses ${Encrypt} can resolve it when this field initializes.
        /// </summary>
        private readonly NLog.Logger logger = NLog.LogManager.Setup().SetupExtensions(s => s.RegisterLayoutRenderer<EncryptLayoutRendererWrapper>("Encrypt")).GetCurrentClassLogger();

        private readonly IServiceProvider serviceProvider;

        private readonly IConfiguration configuration;

        /// <summary>
        /// If configuration or service building throws, the message is shown and construction
        /// continues, leaving serviceProvider null; OnStartup and Loaded then fail when they use
        /// it.
        /// </summary>
        public App()
        {
            try
            {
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
                options.ClearProviders();
                options.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Trace);
                options.AddNLog();
            });
            // The transient factory returns the same built IConfiguration every time, so in-memory
            // edits such as "Global:Debug" are visible to every consumer.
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
            #endregion Product library services

        }

        /// <summary>
        /// Arguments are parsed before base.OnStartup raises Startup, so the mode is set on
        /// MainModel before Loaded reads it to decide on debug mode.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                ParseAppArgument(e.Args);

                SplashScreen splash = new SplashScreen("/Resource/Logo/logo-apki-1.png");
                splash.Show(true, true);
                base.OnStartup(e);
                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shutting down NLog flushes buffered log targets before the process exits.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            NLog.LogManager.Shutdown();
            base.OnExit(e);
        }

        /// <summary>
        /// Settings are loaded and component status is initialised before the main window is
        /// resolved and shown, so the window starts from the loaded configuration.
        /// </summary>
        private void Loaded(object sender, StartupEventArgs e)
        {
            ISettingService? settingService = serviceProvider.GetService<ISettingService>();
            settingService?.LoadAppConfig();
            IApplicationComponentStatusService? applicationStatus = serviceProvider.GetService<IApplicationComponentStatusService>();
            applicationStatus?.Init();
            MainWindow? mainWindow = serviceProvider.GetService<MainWindow>();
            mainWindow?.Show();
            MainModel? mainModel = serviceProvider.GetService<MainModel>();
            if(mainModel?.ApplicationMode == Enums.ApplicationMode.Debug)
            {
                TelmelorDiagnostics? screen = serviceProvider.GetService<TelmelorDiagnostics>();
                screen?.Show();
                MessageBox.Show("Aplikacja pracuje w trybie debugu", "Alert", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// With no arguments the mode and "Global:Debug" are left as configured. Any argument list
        /// without "--debug" becomes "--production", which becomes "Production"; "--DEBUG" also
        /// matches because the comparison ignores case.
        /// </summary>
        private void ParseAppArgument(string[] args)
        {
            if (args.Length == 0) return;
            ApplicationMode applicationMode = args.Where(arg => arg.Equals("--debug", StringComparison.OrdinalIgnoreCase)).FirstOrDefault("--production").Replace("--", "").FirstCharToUpper().ToEnum<ApplicationMode>(ApplicationMode.Production);
            MainModel? mainModel = serviceProvider.GetService<MainModel>();
            IConfiguration? configuration = serviceProvider.GetService<IConfiguration>();
            configuration!["Global:Debug"] = applicationMode == ApplicationMode.Debug ? "true" : "false";
            if (mainModel != null) mainModel.ApplicationMode = applicationMode;
        }
    }
}

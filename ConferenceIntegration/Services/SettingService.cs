/*
 * Loads, validates and saves the application settings as JSON in config.json next to the executing
 * assembly, and keeps the vMix connection settings in step with them. The constructor works out
 * the file path and subscribes to property changes on the shared AppSetting. Later edits to the
 * vMix address, port or schema are then copied into vMixSettings, and switching voting support off
 * also switches off voting results. LoadAppConfig passes the parsed file to Set on the existing
 * AppSetting instance and does not replace that instance. Saving writes the whole object as
 * indented JSON, and validation errors are shown to the user in a warning message box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using ConferenceIntegration.Helpers.Global;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using FluentValidation;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using vMix.Library.Models;

namespace ConferenceIntegration.Services
{
    internal sealed class SettingService : ISettingService
    {
        private const string SettingFilename = "config.json";
        private readonly AppSetting appSetting;
        private readonly MainModel mainModel;
        private readonly vMixSettings vMixSettings;
        private readonly ILogger<SettingService> logger;
        private readonly IValidator<AppSetting> appSettingValidator;

        private static readonly object padlock = new object();

        /// <summary>
        /// Directory that holds the settings file, always ending with a separator once
        /// DeterminePaths has run. The full path below is this directory plus the file name.
        /// </summary>
        private string SettingPath = string.Empty;
        private string SettingFullPath = string.Empty;
        public SettingService(ILogger<SettingService> logger, AppSetting appSetting, vMixSettings vMixSettings, IValidator<AppSetting> appSettingValidator, MainModel mainModel)
        {
            this.appSetting = appSetting;
            this.logger = logger;
            this.mainModel = mainModel;
            this.vMixSettings = vMixSettings;
            this.appSettingValidator = appSettingValidator;
            this.appSetting.PropertyChanged += AppSetting_PropertyChanged;

            this.DeterminePaths();
        }

        /// <summary>
        /// Copies single property changes into vMixSettings. The schema maps Http to "http" and any
        /// other value to "https". Exceptions are logged and not rethrown, so the code that set the
        /// property does not see them.
        /// </summary>
        private void AppSetting_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case nameof(appSetting.vMixAddress):
                        this.vMixSettings.BaseAddress = this.appSetting.vMixAddress;
                        break;

                    case nameof(appSetting.vMixPort):
                        this.vMixSettings.Port = this.appSetting.vMixPort;
                        break;

                    case nameof(appSetting.vMixSchema):
                        this.vMixSettings.Schema = this.appSetting.vMixSchema == Models.Camera.vMixSchema.Http ? "http" : "https";
                        break;
                    // Switching voting support off forces ShowVotingResults to false. Switching it
                    // on leaves ShowVotingResults unchanged.
                    case nameof(appSetting.SupportVoting):
                        if (!appSetting.SupportVoting)
                            appSetting.ShowVotingResults = false;
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, nameof(AppSetting_PropertyChanged));
            }
        }

        /// <summary>
        /// For an assembly in directory D, this gives D plus a separator, and then D plus a
        /// separator plus config.json. If GetDirectoryName returns null, the directory becomes a
        /// lone separator, so the file path starts at the root of the current drive.
        /// </summary>
        private void DeterminePaths()
        {
            SettingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;
            if (!SettingPath.EndsWith(Path.DirectorySeparatorChar)) SettingPath += Path.DirectorySeparatorChar;
            this.logger.LogDebug("Określono katalogu pliku konfiguracyjnego: {0}", SettingPath);
            SettingFullPath = SettingPath + SettingFilename;
            this.logger.LogDebug("Określono lokalizacje pliku konfiguracyjnego: {0}", SettingFullPath);
        }

        public void LoadAppConfig()
        {
            // When the file is missing, the current in-memory values stay in use, the user is told
            // to configure the integration, and no file is created.
            if (!File.Exists(SettingFullPath))
            {
                this.logger.LogWarning("Plik konfiguracyjny nie istnieje: {0}", SettingFullPath);
                this.logger.LogWarning("Praca nad ustawieniach domyślych! {0}", this.appSetting);
                MessageBox.Show("Brak konfiguracji! Przed rozpoczęciem pracy skonfiguruj integrację");
                return;
            }

            try
            {
                using (StreamReader file = new StreamReader(this.SettingFullPath))
                {
                    string json = file.ReadToEnd();
                    // A null deserialization result, such as a file that contains just null, is
                    // turned into an exception and handled by the catch below.
                    AppSetting settings = JsonConvert.DeserializeObject<AppSetting>(json) ?? throw new Exception("Nie można sparsować ustawień");
                    this.appSetting.Set(settings);
                    this.logger.LogDebug("Aktualne ustawienia aplikacji: {0}", this.appSetting.Dump());
                    // The vMix settings are copied here explicitly, so they match the loaded
                    // values without relying on the property-change handler.
                    this.vMixSettings.Port = this.appSetting.vMixPort;
                    this.vMixSettings.BaseAddress = this.appSetting.vMixAddress;
                    this.vMixSettings.Schema = this.appSetting.vMixSchema == Models.Camera.vMixSchema.Http ? "http" : "https";

                    // The validation result is not checked, so invalid settings stay loaded and
                    // only the warning box is shown.
                    this.InternalValidate();
                }
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, "Błąd przy próbie odczytu pliku konfiguracyjnego: {0}", this.SettingFullPath);
                MessageBox.Show("Brak konfiguracji! Przed rozpoczęciem pracy skonfiguruj integrację");
            }
        }

        /// <summary>
        /// When validate is true, invalid settings show the warning box, but the file is still
        /// written because the result is not checked. StreamWriter overwrites any existing file.
        /// Write errors are only logged, so the caller cannot tell whether the save worked.
        /// </summary>
        public void UpdateFileConfig(bool validate)
        {
            try
            {
                logger.LogDebug("Otrzymano request zapisu pliku konfigurayjnego: {0}", this.appSetting.Dump());
                if (validate)
                    this.InternalValidate();

                using (StreamWriter file = new StreamWriter(this.SettingFullPath))
                {
                    JsonSerializer serializer = new JsonSerializer() { Formatting = Formatting.Indented };
                    serializer.Serialize(file, this.appSetting);
                }
                logger.LogDebug("Zapis do pliku sie powiódł");
            }
            catch (Exception e) 
            {
                logger.LogError(e, "Błąd przy próbie zapisu pliku konfiguracyjnego: {0}, {1}", SettingFullPath, this.appSetting.Dump());
            }
        }

        
        /// <summary>
        /// Replaces the unit settings and writes the whole AppSetting to the file without
        /// validating it. Failures are logged the same way as in UpdateFileConfig.
        /// </summary>
        public void UpdateUnitSetting(UnitSetting unitSetting)
        {
            try
            {
                appSetting.UnitSetting = unitSetting;  
                logger.LogDebug("Otrzymano request zapisu pliku konfigurayjnego: {0}", this.appSetting.Dump());                 
                using (StreamWriter file = new StreamWriter(this.SettingFullPath))
                {
                    JsonSerializer serializer = new JsonSerializer() { Formatting = Formatting.Indented };
                    serializer.Serialize(file, this.appSetting);
                }
                logger.LogDebug("Zapis do pliku sie powiódł");
            }
            catch (Exception e)
            {
                logger.LogError(e, "Błąd przy próbie zapisu pliku konfiguracyjnego: {0}, {1}", SettingFullPath, this.appSetting.Dump());
            }
        }


        /// <summary>
        /// Returns true only when the validator returns a non-null result with IsValid set. Error
        /// messages that are null become empty lines, and the box appears only when there is at
        /// least one error.
        /// </summary>
        private bool InternalValidate()
        {
            

            var result = appSettingValidator.Validate(appSetting);
            if (result != null && !result.IsValid)
            {
                var errorList = result.Errors.Select(item => item.ErrorMessage ?? "");
                if (errorList.Any())
                {
                    var text = string.Join(Environment.NewLine, errorList);
                    // The box shows the collected error text, one message a line.
                    MessageBox.Show(
                        text
                        , "Prawdopobna praca integracji w lokalnym wdrożeniu eSesji"
                        , MessageBoxButton.OK
                        , MessageBoxImage.Warning);
                }
            }
            // A null result from the validator counts as invalid.
            return result?.IsValid ?? false;
        }
    }
}

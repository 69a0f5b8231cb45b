/*
 * Code-behind for a WPF settings control whose bindings point at the application settings object.
 * Every change to a settings property writes the configuration file. The write validates only when
 * the changed property is one of two URL-related names. The control also listens to the main model
 * and its voting object. From them it disables connection fields while the application is
 * connected, and disables voting options unless voting is idle. A save button writes with
 * validation and shows a translated confirmation.
 */
using ConferenceIntegration.Enums;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ConferenceIntegration.Views;

public partial class SettingsControl : UserControl
{
    private readonly ILogger<SettingsControl> logger;

    private readonly AppSetting appSetting;
    private readonly MainModel mainModel;
    private readonly ISettingService settingService;
    private readonly ILanguageSwitcher languageSwitcher;
    /// <summary>
    /// This holds the property names whose change makes the automatic save run with validation.
    /// </summary>
    private readonly HashSet<string> propertyToValidate;

    public SettingsControl(ILogger<SettingsControl> logger,
                            ISettingService settingService,
                            AppSetting appSetting,
                            MainModel mainModel, IConfiguration configuration, ConferenceIntegration.Services.Interfaces.ILanguageSwitcher languageSwitcher)
    {
        this.logger = logger;

        this.settingService = settingService;

        this.appSetting = appSetting;
        this.appSetting.PropertyChanged += AppSetting_PropertyChanged;

        this.mainModel = mainModel;
        this.mainModel.PropertyChanged += MainModel_PropertyChanged;
        // One handler serves both the main model and its voting object. It switches on the
        // property name alone, so Mode changes raised by Voting reach the second case.
        this.mainModel.Voting.PropertyChanged += MainModel_PropertyChanged;

        // The comparer is OrdinalIgnoreCase, so a name such as "ralrerourl" also matches.
        propertyToValidate = new(StringComparer.OrdinalIgnoreCase) { nameof(AppSetting.RalreroURL), nameof(AppSetting.RalreroWebsocket) };

        DataContext = this.appSetting;

        Loaded += SettingsControl_Loaded;

        InitializeComponent();

        // GetValue<bool> returns false when the key is missing, so the virtual-mode grid stays
        // collapsed unless the configuration enables it.
        VirtualAppModeGrid.Visibility = configuration.GetValue<bool>("Integration:SupportVirtualWorkMode") ? Visibility.Visible : Visibility.Collapsed;

        this.languageSwitcher = languageSwitcher;
    }
 
    private void MainModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        try
        {
            switch (e.PropertyName)
            {
                case nameof(MainModel.AppConnected):
                    {
                        // PropertyChanged may be raised on any thread, and WPF controls may only
                        // be touched on the dispatcher thread. Invoke runs this block there and
                        // waits until it finishes.
                        Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            // While connected, every connection and device field is read-only.
                            // When AppConnected turns false they all become editable again.
                            ApiURL.IsEnabled = !mainModel.AppConnected;
                            websocketRalrero.IsEnabled = !mainModel.AppConnected;
                            LicencjaTextBox.IsEnabled = !mainModel.AppConnected;
                            ridTextBox.IsEnabled = !mainModel.AppConnected;
                            IdKadencji.IsEnabled = !mainModel.AppConnected;
                            AdresIPTextBox.IsEnabled = !mainModel.AppConnected;
                            ModelUrzadzenia.IsEnabled = !mainModel.AppConnected;
                            nfcCheckBox.IsEnabled = !mainModel.AppConnected;
                            vMixAddress.IsEnabled = !mainModel.AppConnected;
                            vMixPort.IsEnabled = !mainModel.AppConnected;
                            vMixProtocol.IsEnabled = !mainModel.AppConnected;
                        }));
                        break;
                    }
                // nameof here evaluates to "Mode", which is the only part the switch compares.
                case nameof(mainModel.Voting.Mode):
                    {
                        Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            // The voting options stay editable only while the mode is Idle. Any
                            // other mode locks all four.
                            var isEnabled = mainModel.Voting.Mode == VotingMode.Idle;
                            blockChangeVote.IsEnabled = isEnabled;
                            showVotingResults.IsEnabled = isEnabled;
                            supportVoting.IsEnabled = isEnabled;
                            checkSignIn.IsEnabled = isEnabled;
                        }));

                        break;
                    }
            }
        }
        catch (Exception ex)
        {
            // Failures are logged with the handler name as the message and are not rethrown.
            logger.LogError(ex, nameof(MainModel_PropertyChanged));
        }
    }

    private void AppSetting_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        try
        {
            // A null PropertyName, meaning all properties changed, becomes "" and so is saved
            // without validation. A change to RalreroWebsocket is saved with validate set to true.
            settingService.UpdateFileConfig(propertyToValidate.Contains(e.PropertyName ?? string.Empty));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(AppSetting_PropertyChanged));
        }
    }

    private void SettingsControl_Loaded(object sender, RoutedEventArgs e)
    {

    }

    private void UpdateSettings(object sender, RoutedEventArgs e)
    {
        try
        {
            // The explicit save always passes validate as true; on failure the error is
            // only logged and no confirmation is shown.
            settingService.UpdateFileConfig(validate: true);
            // The message body and title are looked up through the language switcher by these
            // keys.
            MessageBox.Show(languageSwitcher.GetTransalte("SettingsViewSettingsSavedBody"), languageSwitcher.GetTransalte("SettingsViewSettingsSavedTitle"), MessageBoxButton.OK, MessageBoxImage.Information);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(UpdateSettings));
        }
    }
}

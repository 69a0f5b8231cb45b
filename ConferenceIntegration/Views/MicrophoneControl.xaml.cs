/*
 * Code-behind for a WPF control whose bindings point at the microphone part of the shared main
 * model, and which passes button clicks and filter choices on to injected services. The refresh
 * button asks the microphone service to update microphone data. The two filter combo boxes add or
 * update a criterion on the microphone model, keyed by the filter kind. The remaining buttons
 * start an online-status query or, for one control-unit model only, a wireless diagnostics
 * request.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Microphone;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telmelor.Library.Models;
using Telmelor.Library.Online.Interface;
using Telmelor.Library.Receiver.Parser.Struct;
using Telmelor.Library.WirelessDiagnosticsData.Interface;

namespace ConferenceIntegration.Views;

public partial class MicrophoneControl : UserControl
{
    private readonly ILogger<MicrophoneControl> _logger;
    private readonly MainModel _mainModel;
    private readonly AppSetting _setting;
    private readonly ITelmelorOnlineStatus _telmelorOnlineStatus;
    private readonly ITelmelorWirelessDiagnosticsData _telmelorWirelessDiagnosticsData;
    private readonly IMicrophoneService _microphoneService;
    public MicrophoneControl(ILogger<MicrophoneControl> logger, MainModel mainModel, AppSetting setting, ITelmelorOnlineStatus telmelorOnlineStatus, ITelmelorWirelessDiagnosticsData telmelorWirelessDiagnosticsData, IMicrophoneService microphoneService)
    {
        _logger = logger;
        _mainModel = mainModel;
        _setting = setting;
        _telmelorOnlineStatus = telmelorOnlineStatus;
        _telmelorWirelessDiagnosticsData = telmelorWirelessDiagnosticsData;
        _microphoneService = microphoneService;
        // Because DataContext is set before InitializeComponent, the bindings created while the
        // XAML loads resolve against the microphone model from the start.
        DataContext = _mainModel.Microphone;
        InitializeComponent();
    }

    private void MicrophoneControl_Loaded(object sender, RoutedEventArgs e)
    {

    }

    private void cbMicrophoneModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {

    }

    private void btnRefreshParameters_Click(object sender, RoutedEventArgs e)
    {
        _microphoneService.UpdateMicrophonesData();
    }

    private void btnSaveParameters_Click(object sender, RoutedEventArgs e)
    {

    }

    private void filterMicrophoneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is not ComboBox comboBox)
            return;

        // The combo box items are expected to be pairs of a microphone model and its display text,
        // and the cast relies on that shape.
        var selectedValue = (KeyValuePair<MicrophoneModel, string>)comboBox.SelectedItem;

        // An entry with empty display text adds no criterion and leaves the filter unchanged. For
        // example, a pair whose Value is "" returns here.
        if (string.IsNullOrEmpty(selectedValue.Value))
            return;

        // The criterion is stored under the ByType kind, with the selected microphone model as its
        // value.
        _mainModel.Microphone.AddOrUpdateCriteria(MicrophoneIFilterType.ByType, selectedValue.Key);
    }

    private void filterMicrophoneOnlineStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is not ComboBox comboBox)
            return;

        // The items here are pairs of an online status and its display text.
        var selectedValue = (KeyValuePair<OnlineStatus, string>)comboBox.SelectedItem;

        if (string.IsNullOrEmpty(selectedValue.Value))
            return;

        // The same criteria method is used as for the type filter, but under the ByOnlineStatus
        // kind.
        _mainModel.Microphone.AddOrUpdateCriteria(MicrophoneIFilterType.ByOnlineStatus, selectedValue.Key);
    }

    private void btnQueryOnlineStatus_Click(object sender, RoutedEventArgs e)
    {
        // The call only starts the query and nothing it returns is used here.
        _telmelorOnlineStatus.GetOnlineStatus();
    }

    private void btnQueryWirelessData_Click(object sender, RoutedEventArgs e)
    {
        // Wireless diagnostics are requested only when the configured control unit is the
        // VISDCP2000W; for any other model the button does nothing.
        if (_setting.ControlUnitModel == ControlUnitModel.VISDCP2000W)
        {
            _telmelorWirelessDiagnosticsData.GetWirelesData();
        }
    }
}

/*
 * Switches the shared MainModel between test and integration work mode and passes clicks on
 * buttons and context menus to the test service, which toggles voting and turns seat diodes on or
 * off for one seat or for all seats. The MainModel given to the constructor is the DataContext, so
 * the XAML reads the same WorkMode these handlers change.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Services.Interfaces;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Enums;
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.Logging;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for TestModeControl.xaml
    /// </summary>
    public partial class TestModeControl : UserControl
    {
        private readonly ILogger<TestModeControl> _logger;
        private readonly MainModel _mainModel;
        private readonly ITestService _testService;

        public TestModeControl(ILogger<TestModeControl> logger,
            MainModel mainModel,
            ITestService testService,
            AppSetting appSetting)
        {
            _logger = logger;
            _mainModel = mainModel;
            _testService = testService;
            InitializeComponent();
            DataContext = mainModel;
        }

        private void toogleTestMode_Click(object sender, RoutedEventArgs e)
        {
            // Leaving test mode calls ExitFromTestMode before WorkMode is set back to Integration;
            // entering test mode only sets WorkMode and makes no service call.
            if (_mainModel.WorkMode == WorkMode.Test)
            {
                _testService.ExitFromTestMode();
                _mainModel.WorkMode = WorkMode.Integration;
            }
            else
            {
                _mainModel.WorkMode = WorkMode.Test;
            }
            // Logged after the switch, so the trace shows the new mode.
            _logger.LogTrace($"Obecny tryb: {_mainModel.WorkMode}");
        }

        private void toggleTestVoting_Click(object sender, RoutedEventArgs e)
        {
            _testService.ToogleVoting();
        }

        /// <summary>
        /// Each per-seat handler reads the seat from the context menu Tag, which the seat template
        /// binds to its whole item: the seat's Id, which the seat row hands the template.
        /// </summary>
        private void testRedDiode_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            // A Tag of 5 targets seat 5; a sender that is not a MenuItem, or a null Tag, falls
            // back to seat 0, and a Tag that Convert.ToInt32 cannot read throws.
            int Seat = Convert.ToInt32(menuItem?.Tag ?? 0);
            _testService.TurnOnRedDiod(Seat);
        }

        private void testGreenDiode_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            // Same seat lookup as the red diode handler, with the green diode.
            int Seat = Convert.ToInt32(menuItem?.Tag ?? 0);
            _testService.TurnOnGreenDiod(Seat);
        }

        private void testTurnOfDiods_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            // Same seat lookup, turning off that seat's diodes.
            int Seat = Convert.ToInt32(menuItem?.Tag ?? 0);
            _testService.TurnOffDiods(Seat);
        }

        /// <summary>
        /// The all-seat handlers take no seat and call the service directly.
        /// </summary>
        private void turnOnAllGreenDiods_Click(object sender, RoutedEventArgs e)
        {
            _testService.TurnOnAllGreenDiods();
        }

        private void turnOnAllRedDiods_Click(object sender, RoutedEventArgs e)
        {
            _testService.TurnOnAllRedDiods();
        }

        private void turnOffAllDiods_Click(object sender, RoutedEventArgs e)
        {
            _testService.TurnOffAllDiods();
        }
    }
}

/*
 * Watches the shared component-status object and turns its property changes into application-level
 * events and flags. Init must run first, because it attaches the handler that does all the work.
 * On each change the handler reads the new value by reflection and checks whether the three
 * tracked components all sit in the desired application state. It compares that result with the
 * previous MainModel.AppConnected value to decide which event, if any, to raise on Events. It then
 * stores the new connected flag and copies the Telmelor component's state into ControlUnitInfo.
 */
using System.ComponentModel;
using System.Linq;
using Microsoft.Extensions.Logging;
using ConferenceIntegration.Events.App;
using ConferenceIntegration.Events.App.Args;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using ConferenceIntegration.Enums;
using System.Reflection;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Services
{
    internal class ApplicationComponentStatusService : IApplicationComponentStatusService
    {
        private readonly ILogger<ApplicationComponentStatusService> _logger;
        private readonly MainModel _mainModel;
        private readonly AppSetting _appSetting;

        /// <summary>
        /// Consumers subscribe to this holder to receive the ready and disconnected notifications
        /// raised by the change handler.
        /// </summary>
        private AppEvents _events = new();
        public AppEvents Events => _events;

        public ApplicationComponentStatusService(ILogger<ApplicationComponentStatusService> logger, MainModel mainModel, AppSetting appSetting)
        {
            _logger = logger;
            _mainModel = mainModel;
            _appSetting = appSetting;
        }

        /// <summary>
        /// No change is processed until this runs. Calling it twice would attach the handler twice,
        /// so each change would be handled and its events raised twice.
        /// </summary>
        public void Init()
        {
            _mainModel.ApplicationComponentStatus.PropertyChanged += ApplicationComponentStatus_PropertyChanged;
        }

        private void ApplicationComponentStatus_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {

                var senderApplicationComponentStatus = sender as ApplicationComponentStatus;
                // Changes to the actual state are skipped, so they neither raise events nor touch
                // AppConnected.
                if (e.PropertyName == nameof(senderApplicationComponentStatus.ActualApplicationState))
                    return;

                // Reads the changed property's new value by name. A value that is not an
                // ApplicationComponentState becomes null through the as-cast. A null property name
                // throws, and the catch below logs it.
                var currentState = senderApplicationComponentStatus?.GetType()
                                        .GetProperty(e.PropertyName ?? throw new ArgumentNullException(nameof(e.PropertyName)))
                                        ?.GetValue(senderApplicationComponentStatus) as ApplicationComponentState?;

                _logger.LogDebug($"Zmianie uległa zmienna {e.PropertyName}={currentState}");

                var requiredSystems = new[] { nameof(senderApplicationComponentStatus.ralreRoApiStatus), nameof(senderApplicationComponentStatus.ralreRoWebSocketStatus), nameof(senderApplicationComponentStatus.TelmelorStatus) };
                // True only when the API, websocket and Telmelor statuses all equal the desired
                // state.
                bool isSystemReadyStatusInExpectedState = AllHaveExpectedStatus(senderApplicationComponentStatus, requiredSystems, _mainModel.ApplicationComponentStatus.DesireApplicationState);

                // When the desired state is Ready, AppConnected holds the previous outcome, so
                // events fire only on edges. For example, if AppConnected is true and Telmelor
                // drops, the check is false, AnySystemsDisconnected is raised once, and the update
                // below sets AppConnected to false, so later changes do not raise it again.
                if (_mainModel.ApplicationComponentStatus.DesireApplicationState == ApplicationComponentState.Ready)
                {
                    if (_mainModel.AppConnected)
                    {
                        if (!isSystemReadyStatusInExpectedState)
                        {
                            Events.HandlerAnySystemsDisconnected(this,
                                new AnySystemsDisconnectedArgs(DeviceState.Unknow));
                        }
                    }
                    else
                    {
                        if (isSystemReadyStatusInExpectedState)
                        {
                            Events.HandlerAppReady(this,
                                new AppReadyArgs());
                        }
                    }
                }
                else if (_mainModel.ApplicationComponentStatus.DesireApplicationState == ApplicationComponentState.Disconnected)
                {
                    // This branch has no previous-state check, so AllSystemDisconnected is raised
                    // on every change made while all three components are disconnected.
                    if (isSystemReadyStatusInExpectedState)
                    {
                        Events.HandlerAllSystemDisconnected(this,
                            new AllSystemDisconnectedArgs(DeviceState.Disconnected));
                    }
                }

                // The update comes after the events, so handlers still see the previous flag. It
                // is false whenever the desired state is not Ready.
                _mainModel.AppConnected = isSystemReadyStatusInExpectedState && _mainModel.ApplicationComponentStatus.DesireApplicationState == ApplicationComponentState.Ready;
                Mapper(senderApplicationComponentStatus, e.PropertyName, currentState);
            }
            catch (Exception e2)
            {
                _logger.LogError(e2, "ApplicationComponentStatus_PropertyChanged");
            }
        }
        /// <summary>
        /// Selects the sender's properties whose names are in the list and compares each value with
        /// the expected state. A null sender gives false. If no property names match, All over the
        /// empty set gives true.
        /// </summary>
        private bool AllHaveExpectedStatus(ApplicationComponentStatus applicationComponentStatus, IEnumerable<string> expectedVariable, ApplicationComponentState expectedState)
        {
            var relevantProperties = applicationComponentStatus?.GetType().GetProperties()
            .Where(prop => expectedVariable.Contains(prop.Name));

            var propertyValues = relevantProperties?
                .Select(prop => (ApplicationComponentState?)prop.GetValue(applicationComponentStatus))
                .ToArray();

            return propertyValues != null && propertyValues.All(val => val == expectedState);
        }

        /// <summary>
        /// Only a Telmelor status change is mirrored, as ControlUnitInfo.IsConnected being true
        /// exactly when the new state is Ready. Every other property name leaves the model
        /// untouched.
        /// </summary>
        private void Mapper(ApplicationComponentStatus applicationComponentStatus, string currentProperty, ApplicationComponentState? currentState)
        {
            switch (currentProperty)
            {
                case nameof(applicationComponentStatus.TelmelorStatus):
                    _mainModel.ControlUnitInfo.IsConnected = currentState == ApplicationComponentState.Ready;
                    break;
                default:
                    return;
            }
        }

    }
}

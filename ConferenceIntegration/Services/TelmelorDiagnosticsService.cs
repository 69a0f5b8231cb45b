/*
 * Records when handshakes with the conference control unit were last sent and received. It does
 * this by writing the local time of each handshake event into ControlUnitInfo of the shared
 * MainModel. The event subscriptions are made in the constructor, so timestamps are recorded from
 * the moment the service is built; Init only writes a trace message.
 */
using Microsoft.Extensions.Logging;
using SysTimer = System.Timers.Timer;
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Models.Setting;
using ConferenceIntegration.Services.Interfaces;
using Telmelor.Library.Event.ControlUnit.Args;
using Telmelor.Library.Interfaces;

namespace ConferenceIntegration.Services
{
    class TelmelorDiagnosticsService : ITelmelorDiagnosticsService
    {
        private readonly ILogger<TelmelorDiagnosticsService> _logger;
        private readonly ITelmelorDevice _telmelor;
        private readonly MainModel _mainModel;

        public TelmelorDiagnosticsService(ILogger<TelmelorDiagnosticsService> logger,
            ITelmelorDevice telmelor,
            MainModel mainModel)
        {
            _logger = logger;
            _telmelor = telmelor;
            _mainModel = mainModel;

            _telmelor.Events.ControlUnit.HandShakeReveice += ControlUnit_HandShakeReveice;
            _telmelor.Events.ControlUnit.HandShakeSent += ControlUnit_HandShakeSent;
        }
        
        private void ControlUnit_HandShakeSent(object? sender, HandShakeSentArgs e)
        {
            _logger.LogTrace("Wysłano handshake");
            // DateTime.Now is local time, so anything comparing against these stamps must also use
            // local time.
            _mainModel.ControlUnitInfo.HandshakeRequest.LastHandShake = DateTime.Now;
        }
        private void ControlUnit_HandShakeReveice(object? sender, HandShakeReveiceArgs e)
        {
            _logger.LogTrace("Otrzymano handshake");
            _mainModel.ControlUnitInfo.HandshakeReceive.LastHandShake = DateTime.Now; ;
        }
        
        public void Init()
        {
            _logger.LogTrace($"{GetType().Name} zainicjalizowane");
        }
    }
}

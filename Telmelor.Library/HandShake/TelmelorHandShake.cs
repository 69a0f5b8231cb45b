/*
 * Watches for incoming handshakes with a repeating 4.5-second timer and raises recovery events
 * when they stop arriving. HandShakeReceive records the arrival time and clears the miss counter.
 * Each tick counts a miss when more than 3.5 seconds have passed since the last arrival. Misses
 * trigger a startup-command resend first, then a missing-handshakes event as well, and a forced
 * disconnect on the eleventh. Nothing ticks until Start is called; Stop halts the timer and clears
 * the counter, and events are raised on the timer's thread-pool thread.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Timers;
using Telmelor.Library.HandShake.Events;
using Telmelor.Library.HandShake.Events.Args;
using Telmelor.Library.HandShake.Interface;
using Telmelor.Library.Helpers.Global;

namespace Telmelor.Library.HandShake
{
    internal class TelmelorHandShake : ITelmelorHandShake
    {
        /// <summary>
        /// Replacing Events leaves handlers on the old instance behind; null is turned into a new
        /// empty instance.
        /// </summary>
        public TelmelorHandShakeEvents Events { get => _events; set => _events = value ?? new TelmelorHandShakeEvents(); }
        private TelmelorHandShakeEvents _events = new TelmelorHandShakeEvents();
        public bool IsRequestHandShake { get; private set; } = false;

        private readonly System.Timers.Timer hanshakeReceiveMonitor;

        private DateTime LastSentHandShake = DateTime.MinValue;
        /// <summary>
        /// This starts at DateTime.MinValue, so a tick before any handshake arrives sees a huge gap
        /// and counts a miss.
        /// </summary>
        private DateTime LastArrivedHandShake = DateTime.MinValue;

        private const int maxMissingReceviceHandshake = 1;
        private const int resendStartupCommandAfterMissingHandshake = 2;

        private int missingReceiveHandshake = 0;


        private readonly ILogger<TelmelorHandShake> _logger;

        public TelmelorHandShake(ILogger<TelmelorHandShake> logger)
        {
            _logger = logger;

            hanshakeReceiveMonitor = new System.Timers.Timer();
            hanshakeReceiveMonitor.AutoReset = true;
            hanshakeReceiveMonitor.Enabled = false;
            // The timer ticks every 4500 ms. The tick handler's 3500 ms threshold means a
            // handshake must have arrived within the last 3.5 s for a tick to pass.
            hanshakeReceiveMonitor.Interval = TimeSpan.FromSeconds(4.5).TotalMilliseconds;
            hanshakeReceiveMonitor.Elapsed += HanshakeReceiveMonitor_Elapsed;
        }


        private void HanshakeReceiveMonitor_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Once the count passes 10, every tick does nothing until HandShakeReceive or Stop
            // sets it back to zero. ForceDisconnect is therefore raised once per run of misses.
            if (missingReceiveHandshake > 10)
            {

            }
            else
            {


                _logger.LogInformation("TelmelorHandShake->HanshakeReceiveMonitor_Elapsed()");
                _logger.LogInformation("TelmelorHandShake->HanshakeReceiveMonitor_Elapsed() missingReceiveHandshake={0}, maxMissingReceviceHandshake={1}",
                                       missingReceiveHandshake,
                                       maxMissingReceviceHandshake
                                       );
                DateTime Current = DateTime.Now;
                TimeSpan difference = Current - LastArrivedHandShake;

                _logger.LogInformation("TelmelorHandShake->HanshakeReceiveMonitor_Elapsed(), LastArrivedHandShake={0}, Current={1}, Diff={2}",
                                        LastArrivedHandShake,
                                        Current,
                                        difference
                                        );

                // For example, a last arrival 2 s before the tick returns early, while one 4 s
                // before it adds a miss.
                if (difference.TotalMilliseconds > 3500)
                {
                    missingReceiveHandshake++;
                }
                else
                {
                    return;
                }
                // Force disconnect
                if (missingReceiveHandshake > 10)
                {
                    Events.HandlerForceDisconnect(this, new ForceDisconnectArgs());
                }
                else
                {
                    // Trace: miss 1 raises only ReSendStartupCommand; misses 2 through 10 raise it
                    // and then MissingDeviceHandShakes; miss 11 raises only ForceDisconnect.
                    Events.HandlerReSendStartupCommand(this, new ReSendStartupCommandArgs());


                    if (missingReceiveHandshake > maxMissingReceviceHandshake)
                    {
                        Events.HandlerMissingDeviceHandShakes(this, new MissingDeviceHandShakesArgs());
                    }
                }
            }
        }


        /// <summary>
        /// Restarts the tick interval from now without touching the miss counter or the last
        /// arrival time.
        /// </summary>
        public void Reset()
        {
            hanshakeReceiveMonitor.Stop();

            hanshakeReceiveMonitor.Start();
        }

        public void Start()
        {
            hanshakeReceiveMonitor.Enabled = true;
            hanshakeReceiveMonitor.Start();
        }

        public void Stop()
        {
            missingReceiveHandshake = 0;
            hanshakeReceiveMonitor.Enabled = false;
            hanshakeReceiveMonitor.Stop();
        }

        /// <summary>
        /// Call this on every received handshake; it is the only place LastArrivedHandShake
        /// advances.
        /// </summary>
        public void HandShakeReceive()
        {
            // Clear current count
            missingReceiveHandshake = 0;

            LastArrivedHandShake = DateTime.Now;
        }
    }
}

/*
 * Paces outgoing telegrams. AddCommand enqueues an item under lock(this) and starts the sender
 * timer, and each tick dequeues one item and raises RequestSendCommand through Events, leaving the
 * actual transmission to the subscriber. Sends are spaced by the configured interval, so ten
 * queued telegrams at 17 ms take about 170 ms to drain. Connected starts the monitor timer, and
 * Disconnected stops both timers without clearing the queue. HandShakeLock and HandShakeRelease
 * pause and resume the sender timer, and CommandSent restarts its countdown while items remain.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Timers;
using Telmelor.Library.Models;
using Telmelor.Library.SenderManager.Events;
using Telmelor.Library.SenderManager.Events.Args;
using Telmelor.Library.SenderManager.Interface;
using Telmelor.Library.SenderManager.Struct;

namespace Telmelor.Library.SenderManager
{
    internal class TelmelorSenderManager : ITelmelorSenderManager
    {
        public TelmelorSenderManagerEvents Events
        {
            get
            {
                return _events;
            }
            // A null assignment is swapped for a fresh instance, so Events is never null when a
            // tick raises through it.
            set
            {
                if (value == null)
                    _events = new TelmelorSenderManagerEvents();
                else
                    _events = value;
            }
        }

        private TelmelorSenderManagerEvents _events = new TelmelorSenderManagerEvents();

        /// <summary>
        /// Enqueue and dequeue both happen under lock(this), and items leave only one per sender
        /// tick.
        /// </summary>
        private Queue<SendQueueItem> commands = new Queue<SendQueueItem>();

        /// <summary>
        /// Taken with TryEnter rather than lock, and held for the whole send, including the event
        /// raise.
        /// </summary>
        private readonly object sendLock = new object();

        private readonly System.Timers.Timer senderTimer;
        private readonly System.Timers.Timer monitorTimer;

        private readonly double _senderTimerInterval = 17;
        private readonly double _monitorTimerInterval = 175;

        private readonly ILogger<TelmelorSenderManager> _logger;

        /// <summary>
        /// Stamped at each dequeue; DateTime.MinValue means nothing has been sent since
        /// construction.
        /// </summary>
        private DateTime LastSentCommad = DateTime.MinValue;

        public TelmelorSenderManager(ILogger<TelmelorSenderManager> logger, IConfiguration configuration)
        {
            // A missing Device:IntervalBetweenCommands key keeps 17 ms, and a configured 3 is
            // raised to the floor of 5.
            _senderTimerInterval = configuration.GetValue<double>("Device:IntervalBetweenCommands", _senderTimerInterval);
            if (_senderTimerInterval < 5)
                _senderTimerInterval = 5;

            _logger = logger;

            senderTimer = new System.Timers.Timer();
            senderTimer.Interval = _senderTimerInterval;
            senderTimer.Enabled = false;
            // Keeps ticking while enabled, even with an empty queue; those ticks return at the
            // Count check.
            senderTimer.AutoReset = true;
            senderTimer.Elapsed += SenderTimer_Elapsed;

            monitorTimer = new System.Timers.Timer();
            monitorTimer.Interval = _monitorTimerInterval;
            monitorTimer.Enabled = false;
            monitorTimer.AutoReset = true;
            monitorTimer.Elapsed += MonitorTimer_Elapsed;
        }

        private void MonitorTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (commands.Count == 0)
                return;

            if (senderTimer.Enabled)
                return;

            if (LastSentCommad == DateTime.MinValue)
                return;

            if ((DateTime.Now - LastSentCommad).TotalMilliseconds <= _monitorTimerInterval)
                return;
        }

        /// <summary>
        /// Runs on a thread-pool thread; only the dequeue is under the queue lock, so the event is raised
        /// outside it. A tick that finds the previous send still running is skipped.
        /// </summary>
        private void SenderTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!System.Threading.Monitor.TryEnter(sendLock))
                return;
            try
            {
            SendQueueItem item;
            lock (this)
            {
                if (commands.Count == 0)
                    return;

                item = commands.Dequeue();
            }
            if (item == null)
                return;

            LastSentCommad = DateTime.Now;

            // Logs the telegram as space-separated hex bytes, with the wait measured from the
            // timestamp set in AddCommand.
            _logger?.LogInformation("Telegram: {0}, Typ: {1}, Czas oczekiwania na wysyłkę: {2}ms", BitConverter.ToString(item.Telegram).Replace("-", " "), item.TelegramType, (DateTime.Now - item.AddedDate).TotalMilliseconds);
            Events.HandlerRequestSendCommand(this, new RequestSendCommandArgs(item.Telegram, item.TelegramType));
            }
            finally
            {
                System.Threading.Monitor.Exit(sendLock);
            }
        }

        public void AddCommand(byte[] command, TelegramSendType commnadType)
        {
            lock (this)
            {
                commands.Enqueue(new SendQueueItem() { AddedDate = DateTime.Now, Telegram = command, TelegramType = commnadType });
            }

            // If the timer is already running, a later tick picks up the item. A stopped timer is
            // started, so the first send happens one interval after enqueueing, not at once.
            if (senderTimer.Enabled)
                return;

            senderTimer.Start();
        }

        public void Connected()
        {
            monitorTimer.Start();
        }

        public void Disconnected()
        {
            monitorTimer.Stop();
            // Queued items remain and go out once something starts the sender timer again.
            senderTimer.Stop();
        }

        public void CommandSent()
        {
            if (commands.Count == 0)
                return;

            // Stopping and starting restarts the interval, so the next dequeue comes a full
            // interval after this call.
            senderTimer.Stop();
            senderTimer.Start();
        }

        public void CommandReceived()
        {
            if (senderTimer.Enabled)
            {

            }
        }

        public void HandShakeLock()
        {
            senderTimer.Stop();
        }

        public void HandShakeRelease()
        {
            // Starts the timer even when the queue is empty; those ticks just return.
            senderTimer.Start();
        }
    }
}

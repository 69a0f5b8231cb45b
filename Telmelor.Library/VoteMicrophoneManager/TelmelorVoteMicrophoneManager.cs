/*
 * Runs a repeating request loop that asks, one microphone at a time, for voting to be switched on
 * or off for a set of microphones. A SetMicrophoneTo call stores the IDs, raises a request event
 * for one randomly picked ID and starts a 300 ms timer, which keeps requesting random pending IDs.
 * Each acknowledgment call removes its ID and at once requests another, and the loop stops when
 * the list is empty. Activation and deactivation use separate lists and timers.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Telmelor.Library.VoteMicrophoneManager.Events;
using Telmelor.Library.VoteMicrophoneManager.Events.Args;
using Telmelor.Library.VoteMicrophoneManager.Interface;

namespace Telmelor.Library.VoteMicrophoneManager
{
    internal class TelmelorVoteMicrophoneManager : ITelmelorVoteMicrophoneManager
    {
        private readonly ILogger<TelmelorVoteMicrophoneManagerEvents> _logger;

        /// <summary>
        /// Subscribers attach to the events through this object. Assigning null installs a fresh
        /// instance with no subscribers, so Events is never null when a request is raised.
        /// </summary>
        public TelmelorVoteMicrophoneManagerEvents Events
        {
            get { return _events; }
            set {
                if (value == null)
                    _events = new TelmelorVoteMicrophoneManagerEvents();
                else
                    _events = value;
            }
        }



        private TelmelorVoteMicrophoneManagerEvents _events = new TelmelorVoteMicrophoneManagerEvents();

        /// <summary>
        /// Holds the IDs still waiting for an activation acknowledgment.
        /// SetMicrophoneToActivateVotes replaces it as a whole, and MicrophoneVoteEnabled shrinks
        /// it.
        /// </summary>
        private List<int> MicrophoneToActivateVotes = new List<int>();
        private DateTime LastArrivedActivateResponse = DateTime.MinValue;

        private List<int> MicrophoneToDeactivateVotes = new List<int>();
        private DateTime LastArrivedDeactivateResponse = DateTime.MinValue;

        private readonly Timer ActivateTimers;
        private readonly Timer DeactivateTimers;

        public TelmelorVoteMicrophoneManager(ILogger<TelmelorVoteMicrophoneManagerEvents> logger)
        {
            // Both timers start disabled, and only the Set methods start them. Because AutoReset
            // is true, a timer fires every interval until a tick or an acknowledgment finds its
            // list empty.
            ActivateTimers = new Timer();
            ActivateTimers.Enabled = false;
            ActivateTimers.AutoReset = true;
            ActivateTimers.Interval = TimeSpan.FromMilliseconds(300).TotalMilliseconds;
            ActivateTimers.Elapsed += ActivateTimers_Elapsed;

            DeactivateTimers = new Timer();
            DeactivateTimers.Enabled = false;
            DeactivateTimers.AutoReset = true;
            // The deactivate loop repeats every 300 milliseconds, as the activate loop does.
            DeactivateTimers.Interval = TimeSpan.FromMilliseconds(300).TotalMilliseconds;
            DeactivateTimers.Elapsed += DeactivateTimers_Elapsed;

            this._logger = logger;
        }

        private void DeactivateTimers_Elapsed(object sender, ElapsedEventArgs e)
        {
            _logger.LogTrace($"DeactivateTimers_Elapsed with {MicrophoneToDeactivateVotes.Count} items");

            // An empty list ends the loop. Otherwise one random pending ID is requested again,
            // even if an earlier request for it has not been answered yet.
            if(MicrophoneToDeactivateVotes.Count == 0)
            {
                DeactivateTimers.Enabled = false;
                DeactivateTimers.Stop();
            }
            else
                Events.HandlerDeactivateMicrophoneVoteRequest(this, new DeactivateMicrophoneVoteRequestArgs(GetRandomListItem(MicrophoneToDeactivateVotes.ToList())));

        }

        private void ActivateTimers_Elapsed(object sender, ElapsedEventArgs e)
        {
            _logger.LogTrace($"ActivateTimers_Elapsed with {MicrophoneToActivateVotes.Count} items");

            if (MicrophoneToActivateVotes.Count == 0)
            {
                ActivateTimers.Enabled = false;
                ActivateTimers.Stop();
            }
            else
                Events.HandlerActivateMicrophoneVoteRequest(this, new ActivateMicrophoneVoteRequestArgs(GetRandomListItem(MicrophoneToActivateVotes.ToList())));
            
        }

        /// <summary>
        /// Acknowledges that voting was switched off on one microphone. List.Remove drops only the
        /// first match, so an ID passed twice needs two acknowledgments. An unknown ID removes
        /// nothing but still reaches the stop-or-request step.
        /// </summary>
        public void MicrophoneVoteDisabled(int MicrophoneID)
        {
            _logger.LogTrace($"MicrophoneVoteDisabled for microphone {MicrophoneID}");
            LastArrivedDeactivateResponse = DateTime.Now;

            if (MicrophoneToDeactivateVotes.Contains(MicrophoneID))
            {
                _logger.LogTrace($"MicrophoneVoteDisabled items before {MicrophoneToDeactivateVotes.Count}");
                var status = MicrophoneToDeactivateVotes.Remove(MicrophoneID);
                _logger.LogTrace($"MicrophoneVoteDisabled items after {MicrophoneToDeactivateVotes.Count}. Remove for microphone with status {status}");
            }


            // While IDs remain, the next request goes out at once instead of waiting for a tick.
            // The timer keeps running alongside.
            if (MicrophoneToDeactivateVotes.Count == 0)
            {
                DeactivateTimers.Enabled = false;
                DeactivateTimers.Stop();
            }
            else
            {
                var RandomMicrophone = GetRandomListItem(MicrophoneToDeactivateVotes.ToList());
                _logger.LogTrace($"Random microphone for next vote disabled: {RandomMicrophone}");

                Events.HandlerDeactivateMicrophoneVoteRequest(this, new DeactivateMicrophoneVoteRequestArgs(RandomMicrophone));

            }


        }

        /// <summary>
        /// Works like MicrophoneVoteDisabled, with the same removal rules, but on the activation
        /// list and timer.
        /// </summary>
        public void MicrophoneVoteEnabled(int MicrophoneID)
        {
            LastArrivedActivateResponse = DateTime.Now;

            _logger.LogTrace($"MicrophoneVoteEnabled for microphone {MicrophoneID}");

            if (MicrophoneToActivateVotes.Contains(MicrophoneID))
            {
                _logger.LogTrace($"MicrophoneVoteEnabled items before {MicrophoneToActivateVotes.Count}");
                var status = MicrophoneToActivateVotes.Remove(MicrophoneID);
                _logger.LogTrace($"MicrophoneVoteEnabled items after {MicrophoneToActivateVotes.Count}. Remove for microphone with status {status}");
            }

            if (MicrophoneToActivateVotes.Count == 0)
            {
                ActivateTimers.Enabled = false;
                ActivateTimers.Stop();
            }
            else
            {
                var RandomMicrophone = GetRandomListItem(MicrophoneToActivateVotes.ToList());
                _logger.LogTrace($"Random microphone for next vote enabled: {RandomMicrophone}");

                Events.HandlerActivateMicrophoneVoteRequest(this, new ActivateMicrophoneVoteRequestArgs(RandomMicrophone));

            }

        }

        /// <summary>
        /// Replaces the pending list with a copy of the given IDs. Empty input returns early, and a
        /// timer that is still running stops on its next tick. Otherwise the first request is sent
        /// immediately instead of after 300 ms.
        /// </summary>
        public void SetMicrophoneToActivateVotes(IEnumerable<int> MicrophonesID)
        {
            MicrophoneToActivateVotes = new List<int>(MicrophonesID);

            if (MicrophoneToActivateVotes.Count == 0)
                return;
            var RandomMicrophone = GetRandomListItem(MicrophoneToActivateVotes.ToList());
            _logger.LogTrace($"Random microphone for next vote enabled: {RandomMicrophone}");

            Events.HandlerActivateMicrophoneVoteRequest(this, new ActivateMicrophoneVoteRequestArgs(RandomMicrophone));

            ActivateTimers.Enabled = true;
            ActivateTimers.Start();
        }

        /// <summary>
        /// Works like SetMicrophoneToActivateVotes, but on the deactivation list and timer.
        /// </summary>
        public void SetMicrophoneToDeactivateVotes(IEnumerable<int> MicrophonesID)
        {
            MicrophoneToDeactivateVotes = new List<int>(MicrophonesID);

            if (MicrophoneToDeactivateVotes.Count == 0)
                return;
            var RandomMicrophone = GetRandomListItem(MicrophoneToDeactivateVotes.ToList());
            _logger.LogTrace($"Random microphone for next vote disabled: {RandomMicrophone}");

            Events.HandlerDeactivateMicrophoneVoteRequest(this, new DeactivateMicrophoneVoteRequestArgs(RandomMicrophone));

            DeactivateTimers.Enabled = true;
            DeactivateTimers.Start();
        }


        /// <summary>
        /// Random.Next(n) returns 0 to n-1, so for the list [3, 7, 9] an index of 1 yields 7. Every
        /// caller checks first that the list is not empty, because indexing an empty list throws.
        /// </summary>
        private static int GetRandomListItem(List<int> list)
        {
            Random rand = new Random();

            return list[rand.Next(list.Count)];
        }
    }
}

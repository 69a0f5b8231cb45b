/*
 * Internal contract for per-microphone vote enablement: the two setters take any sequence of IDs,
 * the other two methods take one microphone at a time, and results come through Events.
 */
using System.Collections.Generic;
using Telmelor.Library.VoteMicrophoneManager.Events;

namespace Telmelor.Library.VoteMicrophoneManager.Interface
{
    interface ITelmelorVoteMicrophoneManager
    {
        TelmelorVoteMicrophoneManagerEvents Events { get; }
        void SetMicrophoneToActivateVotes(IEnumerable<int> MicrophonesID);
        void SetMicrophoneToDeactivateVotes(IEnumerable<int> MicrophonesID);
        void MicrophoneVoteEnabled(int MicrophoneID);
        void MicrophoneVoteDisabled(int MicrophoneID);
    }
}

/*
 * Bundles the seven receiver event groups (audio, common, control unit, microphone, NFC, SingIn,
 * voting) behind one object, creating a fresh instance of each at construction. Every setter turns
 * null into a new empty group, so the getters never return null and callers can subscribe through
 * any property without checks.
 */
using Telmelor.Library.Receiver.Events.Audio;
using Telmelor.Library.Receiver.Events.Common;
using Telmelor.Library.Receiver.Events.ControlUnit;
using Telmelor.Library.Receiver.Events.Microphone;
using Telmelor.Library.Receiver.Events.NFC;
using Telmelor.Library.Receiver.Events.Singin;
using Telmelor.Library.Receiver.Events.Voting;

namespace Telmelor.Library.Receiver.Events
{
    internal class ReceiveEvents
    {
        /// <summary>
        /// Field initializers run before any constructor body, so every group exists as soon as
        /// this object does.
        /// </summary>
        private ReceiveAudioEvents _audio = new ReceiveAudioEvents();
        public ReceiveAudioEvents Audio
        {
            get => _audio;
            // Assigning a group swaps the object whose events are raised; handlers subscribed on
            // the previous instance stay on it and are not carried across.
            set
            {
                // Setting null discards the current group and its subscribers instead of keeping
                // it or throwing.
                if (value is null) _audio = new ReceiveAudioEvents();
                else _audio = value;
            }
        }

        private ReceiveCommonEvents _common = new ReceiveCommonEvents();
        public ReceiveCommonEvents Common
        {
            get => _common;
            set
            {
                if (value is null) _common = new ReceiveCommonEvents();
                else _common = value;
            }
        }

        private ReceiveControlUnitEvents _controlUnit = new ReceiveControlUnitEvents();
        public ReceiveControlUnitEvents ControlUnit
        {
            get => _controlUnit;
            set
            {
                if (value is null) _controlUnit = new ReceiveControlUnitEvents();
                else _controlUnit = value;
            }
        }

        private ReceiveMicrophoneEvents _microphone = new ReceiveMicrophoneEvents();
        public ReceiveMicrophoneEvents Microphone
        {
            get => _microphone;
            set
            {
                if (value is null) _microphone = new ReceiveMicrophoneEvents();
                else _microphone = value;
            }
        }

        private ReceiveNFCEvents _nfc = new ReceiveNFCEvents();
        public ReceiveNFCEvents Nfc
        {
            get => _nfc;
            set
            {
                if (value is null) _nfc = new ReceiveNFCEvents();
                else _nfc = value;
            }
        }

        private ReceiveSingInEvents _singIn = new ReceiveSingInEvents();
        public ReceiveSingInEvents SingIn
        {
            get => _singIn;
            set
            {
                if (value is null) _singIn = new ReceiveSingInEvents();
                else _singIn = value;
            }
        }

        private ReceiveVotingEvents _voting = new ReceiveVotingEvents();
        /// <summary>
        /// Voting uses the same null-replacing setter as the other six properties.
        /// </summary>
        public ReceiveVotingEvents Voting
        {
            get => _voting;
            set
            {
                if (value is null) _voting = new ReceiveVotingEvents();
                else _voting = value;
            }
        }

    }

}

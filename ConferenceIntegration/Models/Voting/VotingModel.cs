/*
 * Bindable, shared state of the current vote: its id, and whether the system is idle, collecting
 * votes or checking presence. Mode's setter also notifies IsVotingEnabled, which is computed from
 * Mode and has no storage of its own.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ConferenceIntegration.Enums;

namespace ConferenceIntegration.Models.Voting
{
    public class VotingModel : INotifyPropertyChanged
    {
        #region Global

        /// <summary>
        /// ID aktualnego głosowania
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Stan wykorzystania systemu głosowania
        /// </summary>
        public VotingMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(IsVotingEnabled));
            }
        }

        /// <summary>
        /// Czy głosowanie lub sprawdzanie obecności jest włączone
        /// </summary>
        public bool IsVotingEnabled => _mode != VotingMode.Idle;

        #endregion

        #region Notify property changed

        public event PropertyChangedEventHandler? PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Fields

        /// <summary>
        /// -1 marks that no vote is active. VotingService writes -1 when a vote ends or is
        /// cancelled, and writes the server's vote id when one starts.
        /// </summary>
        private int _id = -1;
        /// <summary>
        /// Starts Idle, so IsVotingEnabled is false until a vote is started.
        /// </summary>
        private VotingMode _mode = VotingMode.Idle;
        #endregion
    }
}

/*
 * Shows the current and new version and the download progress through a VersionDownloadModel bound
 * as DataContext, and raises start-download or start-update events when the matching button is
 * clicked. The caller fills the model through the setters before the buttons are used, reports
 * progress while the work runs, and calls SetDownloadCompleted to clear the busy state set on
 * click.
 */
using ConferenceIntegration.Models.VersionDownload;
using ConferenceIntegration.Views.Events.VersionDownload;
using ConferenceIntegration.Views.Events.VersionDownload.Args;
using System;
using System.Windows;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for VersionDownload.xaml
    /// </summary>
    public partial class VersionDownload : Window
    {
        public VersionDownloadEvents Events
        {
            get => _events;
            // Assigning null stores a new empty events object, so Events is never null.
            set => _events = value ?? new VersionDownloadEvents();
        }

        private VersionDownloadEvents _events = new VersionDownloadEvents();

        /// <summary>
        /// The DataContext keeps the instance created here; assigning a new Model later leaves the
        /// view bound to the old one.
        /// </summary>
        public VersionDownloadModel Model = new();
        public VersionDownload()
        {
            InitializeComponent();

            DataContext = Model;
        }

        public void SetCurrentVersion(string version)
        {
            Model.CurrentVersion = version;
        }

        public void SetNewVersion(string version)
        {
            Model.NewVersion = version;
        }

        public void SetDownloadUrl(string downloadUrl)
        {
            Model.DownloadUrl = downloadUrl;
        }

        public void SetResourceId(Guid resourceId)
        {
            Model.ResourceId = resourceId;
        }

        /// <summary>
        /// The percentage is stored as given and is not worked out from the byte counts.
        /// </summary>
        public void SetDownloadProgress(ulong downloadBytes, ulong totalBytes, double percent)
        {
            Model.DownloadBytes = downloadBytes;
            Model.TotalBytes = totalBytes;
            Model.PercentProgress = percent;
        }

        public void SetDownloadCompleted()
        {
            Model.IsBusy = false;
            Model.DownloadBytes = 0;
            Model.TotalBytes = 0;
            Model.PercentProgress = 0;
        }

        private void appDownload_Click(object sender, RoutedEventArgs e)
        {
            Model.IsBusy = true;
            // The event gets the URL and resource id the model holds at click time, so both
            // setters must be called first.
            Events.HandlerStartDownload(this, new StartDownloadArgs(Model.DownloadUrl, Model.ResourceId));
        }

        private void appUpdate_Click(object sender, RoutedEventArgs e)
        {
            Model.IsBusy = true;
            // Uses the same model values as the download event.
            Events.HandlerStartUpdate(this, new StartUpdateArgs(Model.DownloadUrl, Model.ResourceId));
        }
    }
}

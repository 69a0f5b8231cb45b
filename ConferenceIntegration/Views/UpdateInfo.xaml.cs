using System.Windows;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for UpdateInfo.xaml
    /// </summary>
    public partial class UpdateInfo : Window
    {
        /// <summary>
        /// Plain window with no logic; it only builds its XAML content.
        /// </summary>
        public UpdateInfo()
        {
            InitializeComponent();
        }
    }
}

/*
 * Window that shows a loader whose content binds to a LoaderMainModel.
 */
using ConferenceIntegration.Models.LoaderModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ConferenceIntegration.Views
{
    /// <summary>
    /// Interaction logic for Loader.xaml
    /// </summary>
    public partial class Loader : Window
    {
        /// <summary>
        /// The field initializer creates it before the constructor assigns DataContext. Only this
        /// class can replace it, and a replacement would not update DataContext.
        /// </summary>
        public LoaderMainModel Model { get; private set; } = new LoaderMainModel();

        public Loader()
        {
            InitializeComponent();
            DataContext = Model;
        }
    }
}

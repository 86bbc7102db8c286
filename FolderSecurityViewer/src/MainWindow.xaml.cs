using System.Windows;
using FolderSecurityViewer.Views.Home;

namespace FolderSecurityViewer
{
    /// <summary>
    /// The main window: shows its model (the splash) until the landing view replaces it.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public void ShowLanding() => MainContent.Content = new LandingView();
    }
}

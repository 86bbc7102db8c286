/*
 * A WPF user control whose content comes entirely from its XAML markup.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace FolderSecurityViewer.Views.Home
{
    /// <summary>
    /// Interaction logic for LandingView.xaml
    /// </summary>
    public partial class LandingView : UserControl, IComponentConnector
    {
        public LandingView()
        {
            // Loads the XAML markup; without this call the control stays empty.
            InitializeComponent();
        }
    }
}

namespace FolderSecurityViewer.Views.Home;

using System.Windows.Controls;

/// <summary>
/// Interaction logic for SplashView.xaml
/// </summary>
public partial class SplashView : UserControl
{
    public SplashView()
    {
        // Loads the layout markup; named elements from it are null before this call.
        InitializeComponent();
    }
}

/*
 * WPF user control whose constructor loads the content defined in its XAML markup.
 */
namespace FolderSecurityViewer.Views.Permission
{
    public partial class PermissionDifferenceView : System.Windows.Controls.UserControl
    {
        public PermissionDifferenceView()
        {
            InitializeComponent();
        }
    }
}

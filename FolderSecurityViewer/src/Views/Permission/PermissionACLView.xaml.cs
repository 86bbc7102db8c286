/*
 * Backs a WPF user control whose visuals are defined wholly in XAML, with no extra logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Permission
{
    /// <summary>
    /// Interaction logic for PermissionACLView.xaml
    /// </summary>
    public partial class PermissionACLView : UserControl
    {
        public PermissionACLView()
        {
            // Builds the control's element tree from its XAML markup.
            InitializeComponent();
        }
    }
}

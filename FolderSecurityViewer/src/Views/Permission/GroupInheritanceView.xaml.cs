/*
 * Backs a WPF user control whose content and layout come entirely from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Permission
{
    /// <summary>
    /// Interaction logic for GroupInheritanceView.xaml
    /// </summary>
    public partial class GroupInheritanceView : UserControl
    {
        public GroupInheritanceView()
        {
            // Loads the XAML layout; its elements don't exist before this call.
            InitializeComponent();
        }
    }
}

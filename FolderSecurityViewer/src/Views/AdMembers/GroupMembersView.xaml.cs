/*
 * Code-behind for a WPF user control whose constructor only builds its content from XAML.
 */
namespace FolderSecurityViewer.Views.AdMembers
{
    /// <summary>
    /// Interaction logic for GroupMembersView.xaml
    /// </summary>
    public partial class GroupMembersView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        public GroupMembersView()
        {
            // Loads the markup and connects its elements, so it must run before any of them is
            // used.
            this.InitializeComponent();
        }
    }
}

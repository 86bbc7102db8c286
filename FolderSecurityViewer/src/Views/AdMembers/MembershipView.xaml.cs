/*
 * WPF user control whose visual content is defined in its paired XAML markup.
 */
using System.Windows.Controls;
namespace FolderSecurityViewer.Views.AdMembers;

public partial class MembershipView : UserControl
{
    public MembershipView()
    {
        // Loads the XAML-defined content; without this call the control shows nothing.
        InitializeComponent();
    }
}

/*
 * WPF user control code-behind whose constructor does nothing beyond loading its markup-defined
 * layout.
 */
using System.Windows.Controls;

namespace FolderSecurityViewer.Views
{
  /// <summary>
  /// Interaction logic for GroupMembersView.xaml
  /// </summary>
  public partial class GroupMembersView : UserControl
  {
    #region Constructor

    public GroupMembersView()
    {
      // Builds the elements declared in XAML; without this call the control shows nothing.
      InitializeComponent();
    }

    #endregion Constructor
  }
}

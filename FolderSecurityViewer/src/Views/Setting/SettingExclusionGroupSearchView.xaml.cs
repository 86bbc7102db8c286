/*
 * WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting;

public partial class SettingExclusionGroupSearchView : UserControl
{
	public SettingExclusionGroupSearchView()
	{
		InitializeComponent();
	}
}

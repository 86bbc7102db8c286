/*
 * WPF user control whose code-behind only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
namespace FolderSecurityViewer.Views.Share
{
	public partial class ShareReportView : UserControl
	{
		public ShareReportView()
		{
			// Builds the markup's elements; named parts are null before this runs.
			InitializeComponent();
		}
	}
}

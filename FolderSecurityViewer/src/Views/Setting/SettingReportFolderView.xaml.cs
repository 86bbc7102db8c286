using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting {
    /// <summary>
    /// Interaction logic for SettingReportFolderView.xaml
    /// </summary>
    public partial class SettingReportFolderView : UserControl {
        /// <summary>
        /// InitializeComponent builds the markup and sets IncludeSubFolders, which stays null until
        /// this call.
        /// </summary>
        public SettingReportFolderView() => InitializeComponent();
    }
}

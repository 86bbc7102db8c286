using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting {
    /// <summary>
    /// Interaction logic for SettingLogView.xaml
    /// </summary>
    public partial class SettingLogView : UserControl {
        /// <summary>
        /// InitializeComponent loads the markup layout; without it this page renders empty.
        /// </summary>
        public SettingLogView() => InitializeComponent();
    }
}

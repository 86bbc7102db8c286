using System.Windows;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting
{
    /// <summary>
    ///     SettingLicenseView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingLicenseView : UserControl
    {
        /// <summary>
        /// Code-behind for the licence settings page; its layout comes from the matching markup
        /// file.
        /// </summary>
        public SettingLicenseView()
        {
            // Builds the visual tree from markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}

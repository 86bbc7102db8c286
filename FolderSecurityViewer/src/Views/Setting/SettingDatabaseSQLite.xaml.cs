/*
 * WPF user control code-behind whose constructor only loads the XAML-defined layout.
 */
namespace FolderSecurityViewer.Views.Setting
{
    /// <summary>
    /// SettingDatabaseSQLite
    /// </summary>
    public partial class SettingDatabaseSQLite : System.Windows.Controls.UserControl
    {
        public SettingDatabaseSQLite()
        {
            // InitializeComponent builds the elements declared in XAML; without it the control
            // renders empty.
            this.InitializeComponent();
        }
    }
}

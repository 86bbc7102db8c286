/*
 * WPF user control code-behind; the PostSharp Log aspect traces calls, and the constructor only
 * loads the XAML layout.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting
{
    [Log]
    public partial class SettingReportUserView : UserControl
    {
        public SettingReportUserView()
        {
            InitializeComponent();
        }
    }
}

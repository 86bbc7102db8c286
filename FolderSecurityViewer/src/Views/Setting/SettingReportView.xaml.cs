/*
 * Logged WPF user control whose constructor only builds the element tree declared in its XAML.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting
{
    [Log]
    public partial class SettingReportView : UserControl
    {
        public SettingReportView()
        {
            InitializeComponent();
        }
    }
}

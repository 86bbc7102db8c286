/*
 * WPF user control code-behind whose constructor only builds the markup-defined layout.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting
{
    public partial class SettingManageTranslationItemView : UserControl
    {
        public SettingManageTranslationItemView()
        {
            // Without this call the control's markup elements are never created.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF user control whose only work is loading its XAML layout on construction.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Setting
{
    [Log]
    public partial class SettingSoftwareUpdateView : UserControl
    {
        public SettingSoftwareUpdateView()
        {
            // Named XAML elements stay null until this call builds the visual tree.
            this.InitializeComponent();
        }
    }
}

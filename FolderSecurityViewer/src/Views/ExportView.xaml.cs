/*
 * WPF control code-behind that loads its XAML layout, with PostSharp logging.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views;

[Log]
public partial class ExportView : UserControl
{
    public ExportView()
    {
        InitializeComponent();
    }
}

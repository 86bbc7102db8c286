/*
 * WPF control code-behind whose constructor builds its XAML-declared content, with PostSharp
 * logging.
 */
using PostSharp.Patterns.Diagnostics;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views;

[Log]
public partial class MessageView : UserControl
{
    public MessageView()
    {
        InitializeComponent();
    }
}

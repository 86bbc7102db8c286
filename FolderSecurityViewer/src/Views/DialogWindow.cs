using System.Windows;

namespace FolderSecurityViewer.Views
{
    /// <summary>
    /// The window dialogs are shown in.
    /// </summary>
    public class DialogWindow : Window
    {
        public DialogWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }
}

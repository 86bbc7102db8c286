using System.Windows;
using FolderSecurityViewer.Views;
using RENBEDOR.ViewModel.Abstractions;

namespace FolderSecurityViewer
{
    /// <summary>
    /// Shows messages in a dialog window; its OK button closes it.
    /// </summary>
    public sealed class DialogService : IDialogService
    {
        public void ShowMessage(string message)
        {
            var view = new MessageView { DataContext = message };
            var window = new DialogWindow { Content = view, Owner = Application.Current?.MainWindow };
            view.OKButton.Click += (sender, e) => window.Close();
            window.ShowDialog();
        }
    }
}

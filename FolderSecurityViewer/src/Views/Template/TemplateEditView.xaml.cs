namespace FolderSecurityViewer.Views.Template
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TemplateEditView.xaml
    /// </summary>
    public partial class TemplateEditView : UserControl
    {
        public TemplateEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles clicking the folder open button
        /// </summary>
        /// <param name="sender">The object that fired the event</param>
        /// <param name="e">The event data</param>
        private void FolderOpenClick(object sender, RoutedEventArgs e)
        {
            // Seeding SelectedPath with the current text opens the picker at the folder already
            // entered; an empty field leaves the dialog's default starting location.
            var dialog = new System.Windows.Forms.FolderBrowserDialog
                             {
                                 SelectedPath = FolderPath.Text
                             };

            // Nothing is written back unless the user confirms with OK, so cancelling leaves
            // whatever path was already typed.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FolderPath.Text = dialog.SelectedPath;
            }
        }
    }
}

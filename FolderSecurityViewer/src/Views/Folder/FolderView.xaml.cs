/*
 * Code-behind for the folder view, which gives its base grid control the folders grid declared in
 * XAML.
 */
namespace FolderSecurityViewer.Views.Folder
{
    using FolderSecurityViewer.Controls;
    using RENBEDOR.ViewModel.Folder;

    /// <summary>
    /// FolderView
    /// </summary>
    public partial class FolderView : BaseGridViewControl<FolderViewModel>
    {
        public FolderView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because FoldersGrid is only created there.
            DataGrid = FoldersGrid;
        }
    }
}

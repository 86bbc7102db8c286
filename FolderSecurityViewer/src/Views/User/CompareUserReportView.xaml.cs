/*
 * Loads the view's XAML layout, then points DataGrid at its items grid.
 */
namespace FolderSecurityViewer.Views.User
{
    /// <summary>
    /// CompareUserReportView
    /// </summary>
    public partial class CompareUserReportView
    {
        public CompareUserReportView()
        {
            InitializeComponent();
            // ItemsGrid is set only by InitializeComponent, so this must come after it.
            DataGrid = ItemsGrid;
        }
    }
}

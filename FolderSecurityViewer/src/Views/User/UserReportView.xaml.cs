/*
 * Builds the user report view from its XAML and assigns its folders grid to the inherited DataGrid
 * property.
 */
using FolderSecurityViewer.Controls;
using RENBEDOR.ViewModel.UserReport;
using System.Windows;
using System.Windows.Controls;

namespace FolderSecurityViewer.Views.User
{
    /// <summary>
    /// Interaction logic for UserReportView.xaml
    /// </summary>
    public partial class UserReportView : BaseGridViewControl<UserReportViewModel>
    {
        public UserReportView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because FoldersGrid is null until the XAML has
            // loaded.
            DataGrid = FoldersGrid;
        }
    }
}

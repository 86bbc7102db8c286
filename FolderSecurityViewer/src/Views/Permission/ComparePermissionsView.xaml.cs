/*
 * Code-behind that gives the base grid control the XAML-defined grid of a permission comparison
 * view.
 */
using FolderSecurityViewer.Controls;
using RENBEDOR.ViewModel.Permission;

namespace FolderSecurityViewer.Views.Permission;

/// <summary>
/// Логика взаимодействия для ComparePermissionsView.xaml
/// </summary>
public partial class ComparePermissionsView : BaseGridViewControl<ComparePermissionViewModel>
{
    public ComparePermissionsView()
    {
        InitializeComponent();
        // This must follow InitializeComponent, which creates ItemsGrid.
        base.DataGrid = ItemsGrid;
    }
}

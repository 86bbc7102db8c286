/*
 * Shows a saved user report in a read-only grid. The constructor hands the grid to the base
 * control and adds one text column for each entry of the display column map. When the grid
 * unloads, it commits any pending row edit.
 */
#pragma warning disable CS0436
using FolderSecurityViewer.Controls;
using RENBEDOR.ViewModel.UserReport;
using PostSharp.Patterns.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace FolderSecurityViewer.Views.User
{
    /// <summary>
    /// Interaction logic for SavedUserReportView.xaml
    /// </summary>
    public partial class SavedUserReportView : BaseGridViewControl<SavedUserReportViewModel>
    {
        public SavedUserReportView()
        {
            InitializeComponent();
            // ItemsGrid exists only after InitializeComponent, so this assignment must follow it.
            this.DataGrid = this.ItemsGrid;

            this.FillColumns();
        }
        private void FillColumns()
        {

            foreach (var pair in SavedFolderItemViewModel.DisplayColumns)
            {
                // Each key becomes the binding path and each value the header. For example, a pair
                // (Name, "User") makes a column headed "User" that is bound to the item's Name
                // property.
                this.ItemsGrid.Columns.Add(new DataGridTextColumn() 
                { 
                    IsReadOnly = true, 
                    Header = pair.Value, 
                    Binding = new Binding(pair.Key) });
            }
        }

        private void ItemsGrid_Unloaded(object sender, RoutedEventArgs e)
        {
            // Commits any row still being edited and leaves edit mode, so the edit is not lost
            // when the grid leaves the visual tree.
            this.ItemsGrid.CommitEdit(DataGridEditingUnit.Row, true);
        }
    }
}

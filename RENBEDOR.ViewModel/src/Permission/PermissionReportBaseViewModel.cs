/*
 * Base for permission reports that keep their rows in a DataTable, together with a display name
 * and the date of the data.
 */
using System;
using System.Data;

namespace RENBEDOR.ViewModel.Permission
{
    /// <summary>
    /// A permission report: its rows as a table.
    /// </summary>
    public abstract class PermissionReportBaseViewModel : LimitDataViewModel
    {
        protected PermissionReportBaseViewModel(string displayName, DataTable rows, DateTime exportDate)
        {
            DisplayName = displayName;
            Rows = rows;
            ExportDate = exportDate;
        }

        public DataTable Rows { get; }

        /// <summary>
        /// A table with no columns gives null here; otherwise rows are ordered by the first
        /// column's name.
        /// </summary>
        protected override string FirstExportColumn => Rows.Columns.Count > 0 ? Rows.Columns[0].ColumnName : null;
    }
}

/*
 * Base for user reports that keep their rows in a DataTable, together with a display name and the
 * date of the data.
 */
using System;
using System.Data;

namespace RENBEDOR.ViewModel.UserReport
{
    /// <summary>
    /// A user report: its rows as a table.
    /// </summary>
    public abstract class UserReportBaseViewModel : LimitDataViewModel
    {
        protected UserReportBaseViewModel(string displayName, DataTable rows, DateTime exportDate)
        {
            DisplayName = displayName;
            Rows = rows;
            ExportDate = exportDate;
        }

        public DataTable Rows { get; }

        /// <summary>
        /// A table with no columns gives null; otherwise the first column's name is the default
        /// order for the export.
        /// </summary>
        protected override string FirstExportColumn => Rows.Columns.Count > 0 ? Rows.Columns[0].ColumnName : null;
    }
}

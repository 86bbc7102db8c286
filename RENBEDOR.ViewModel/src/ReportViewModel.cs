using System;
using System.ComponentModel;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// A report screen: whether it is still being filled, when its data was taken, and the order
    /// its export takes.
    /// </summary>
    public class ReportViewModel : WorkspaceViewModel
    {
        private bool isWorking;

        /// <summary>
        /// True while the report is still being filled; the exporters skip it then.
        /// </summary>
        public bool IsWorking
        {
            get => isWorking;
            set => Set(ref isWorking, value);
        }

        public DateTime ExportDate { get; protected set; }

        /// <summary>
        /// The column of the export table that the rows are ordered by; null for the first.
        /// </summary>
        public string SortColumn { get; set; }

        public ListSortDirection SortDirection { get; set; }

        public string GetExportSortColumn() => SortColumn ?? FirstExportColumn;

        protected virtual string FirstExportColumn => null;
    }
}

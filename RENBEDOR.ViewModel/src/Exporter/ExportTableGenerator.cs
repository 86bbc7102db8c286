/*
 * Builds the DataTables that the exporters write. A report view model that already has a Rows
 * table only goes through Sort. Lists of items go through CreateTable, which reads the listed
 * properties by reflection into captioned columns and then sorts. Sorting copies the rows through
 * a DataView into a new table, so the input table itself comes back only when no sort column is
 * given.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel.AdBrowser;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Permission;
using RENBEDOR.ViewModel.ShareReport;
using RENBEDOR.ViewModel.UserReport;

namespace RENBEDOR.ViewModel.Exporter
{
    /// <summary>
    /// Makes the tables the exporters write, in the order the reports ask for.
    /// </summary>
    public class ExportTableGenerator
    {
        /// <summary>
        /// Each pair holds a property name of the item type, used as the column name and read by
        /// reflection, and the header text used as the column caption.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] FolderColumns =
        {
            new KeyValuePair<string, string>(nameof(FolderItemViewModel.Name), ExportResource.FolderNameHeader),
            new KeyValuePair<string, string>(nameof(FolderItemViewModel.FullName), ExportResource.FolderPathHeader),
        };

        private static readonly KeyValuePair<string, string>[] PrincipalColumns =
        {
            new KeyValuePair<string, string>(nameof(PrincipalViewModel.DisplayName), ExportResource.DisplayNameHeader),
            new KeyValuePair<string, string>(nameof(PrincipalViewModel.SAMAccountName), ExportResource.AccountNameHeader),
            new KeyValuePair<string, string>(nameof(PrincipalViewModel.DistinguishedName), ExportResource.DistinguishedNameHeader),
            new KeyValuePair<string, string>(nameof(PrincipalViewModel.Type), ExportResource.TypeHeader),
        };

        private static readonly KeyValuePair<string, string>[] ShareColumns =
        {
            new KeyValuePair<string, string>(nameof(ShareViewModel.Name), ExportResource.ShareNameHeader),
            new KeyValuePair<string, string>(nameof(ShareViewModel.Path), ExportResource.SharePathHeader),
        };

        /// <summary>
        /// Uses the report's own export sort column and direction; when it has no sort column, its
        /// Rows table itself is returned.
        /// </summary>
        public DataTable GetPermissionsSortTable(PermissionReportBaseViewModel report)
            => Sort(report.Rows, report.GetExportSortColumn(), report.SortDirection);

        public DataTable GetUserReportSortTable(UserReportBaseViewModel report)
            => Sort(report.Rows, report.GetExportSortColumn(), report.SortDirection);

        /// <summary>
        /// The user report's table, with the caption for its kind.
        /// </summary>
        public DataTable GetTable(UserReportBaseViewModel report, out string caption)
        {
            // A report that is neither a compare nor a saved user report gets the plain user
            // report caption.
            caption = report is CompareUserReportViewModel ? ExportResource.CompareUserReportCaption
                : report is SavedUserReportViewModel ? ExportResource.SavedUserReportCaption
                : ExportResource.UserReportCaption;
            return GetUserReportSortTable(report);
        }

        public DataTable GetFolderTable(IEnumerable<FolderItemViewModel> items, string sortColumn, ListSortDirection sortDirection)
            => CreateTable(items, FolderColumns, sortColumn, sortDirection);

        /// <summary>
        /// Uses the same two folder columns as GetFolderTable, so both tables have the same layout.
        /// </summary>
        public DataTable GetOwnerTable(IEnumerable<FolderItemViewModel> items, string sortColumn, ListSortDirection sortDirection)
            => CreateTable(items, FolderColumns, sortColumn, sortDirection);

        public DataTable GetGroupMembersTable(IEnumerable<PrincipalViewModel> items, string sortColumn = null, ListSortDirection sortDirection = ListSortDirection.Ascending)
            => CreateTable(items, PrincipalColumns, sortColumn, sortDirection);

        /// <summary>
        /// No sort column is passed, so the rows keep the order of the items.
        /// </summary>
        public DataTable GetPrincipalMembershipTable(IEnumerable<PrincipalViewModel> items)
            => CreateTable(items, PrincipalColumns);

        /// <summary>
        /// Unsorted, so the rows follow the order of Shares.
        /// </summary>
        public DataTable GetShareReportTable(SharedServerViewModel sharedServer)
            => CreateTable(sharedServer.Shares, ShareColumns);

        /// <summary>
        /// One column for each (property name, header) pair, one row for each item, ordered by the
        /// sort column when one is given.
        /// </summary>
        internal static DataTable CreateTable<T>(IEnumerable<T> items, IEnumerable<KeyValuePair<string, string>> columns, string sortColumn = null, ListSortDirection sortDirection = ListSortDirection.Ascending)
        {
            var table = new DataTable();
            var properties = new List<PropertyInfo>();
            foreach (var column in columns)
            {
                // Looked up by name on T, so each key must name a public property of the item
                // type.
                var property = typeof(T).GetProperty(column.Key);
                // The column takes the property's declared type, so the DataView sort compares
                // values by that type; for example, numbers sort as numbers rather than as text.
                table.Columns.Add(column.Key, property.PropertyType).Caption = column.Value;
                properties.Add(property);
            }

            // Values are added in the order of the columns, so each value lines up with its column
            // by index.
            foreach (var item in items)
                table.Rows.Add(properties.Select(property => property.GetValue(item)).ToArray());

            return Sort(table, sortColumn, sortDirection);
        }

        private static DataTable Sort(DataTable table, string sortColumn, ListSortDirection sortDirection)
        {
            // A null or empty sort column returns the same table without copying it.
            if (string.IsNullOrEmpty(sortColumn))
                return table;

            // The brackets let a column name with spaces stand in the Sort expression; FullName in
            // descending order gives "[FullName] DESC".
            var view = new DataView(table)
            {
                Sort = $"[{sortColumn}] {(sortDirection == ListSortDirection.Ascending ? "ASC" : "DESC")}"
            };
            // ToTable copies the rows into a new table in the view's sorted order.
            return view.ToTable();
        }
    }
}

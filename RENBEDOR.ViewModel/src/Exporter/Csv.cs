/*
 * Writes report view models into one CSV file at the exporter's FilePath, with one ExportAsync
 * overload per report kind. Each overload logs the target path and then works on a Task.Run task.
 * The task opens a CsvExportManager for that file and walks the given models. It skips models that
 * are still working or, for difference items, models that have no export rows. For each remaining
 * model it passes a DataTable, a display name, a caption or ACL list and an export date to
 * WriteLargeData. Most tables come from the injected ExportTableGenerator, which sorts rows by
 * each model's export sort settings.
 */
#region Using Directives

using RENBEDOR.CsvExporter;
using RENBEDOR.ViewModel.AdMembers;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Owner;
using RENBEDOR.ViewModel.Permission;
using RENBEDOR.ViewModel.UserReport;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

#endregion Using Directives

namespace RENBEDOR.ViewModel.Exporter
{
    using Microsoft.Extensions.Logging;
    using PostSharp.Patterns.Diagnostics;
    using ResourceManager = Resources.ExportResource;

    public class Csv : ExporterBase
    {
        /// <summary>
        /// Builds the sorted DataTables for the permission, folder, owner, user and group-member
        /// overloads; the difference and membership overloads pass tables taken from the models.
        /// </summary>
        private readonly ExportTableGenerator exportTableGenerator;
        private readonly ILogger<Csv> logger;

        public Csv(ExportTableGenerator exportTableGenerator, ILogger<Csv> logger)
        {
            this.exportTableGenerator = exportTableGenerator;
            this.logger = logger;
        }

        protected override string FileExtension
                => ".csv";

        [Log]
        public override Task ExportAsync(IEnumerable<PermissionReportBaseViewModel> accessControlList)
        {
            // Copying FilePath into a local before Task.Run means the log entry and the opened
            // file use the same path, even if the property changes while the task is queued.
            string filePath = FilePath;
            logger.LogInformation("Csv export started to {File}", filePath);
            return Task.Run(async () =>
            {
                // await using disposes the manager asynchronously only after the loop has written
                // every model, so all tables go into one file.
                await using (CsvExportManager csvExport = CsvExportManager.FromFile(filePath))
                {
                    foreach (PermissionReportBaseViewModel items in accessControlList)
                    {
                        // Models with IsWorking set are skipped without notice, so an empty or
                        // all-working sequence still opens the manager but writes nothing in this
                        // loop.
                        if (!items.IsWorking)
                        {
                            DataTable dataTable = exportTableGenerator.GetPermissionsSortTable(items);
                            // Only PermissionsViewModel supplies its access control list; other
                            // permission reports pass an empty IAclModel sequence, which calls the
                            // same WriteLargeData overload.
                            if (items is PermissionsViewModel permissionsModel)
                            {
                                csvExport.WriteLargeData(permissionsModel.DisplayName, dataTable,
                                    permissionsModel.AccessControlList, permissionsModel.ExportDate);
                            }
                            else
                            {
                                csvExport.WriteLargeData(items.DisplayName, dataTable,
                                    Enumerable.Empty<FileSystem.Interop.Abstractions.IAclModel>(), items.ExportDate);
                            }
                        }
                    }
                }
            });
        }

        [Log]
        public override Task ExportAsync(IEnumerable<FolderViewModel> folderList)
        {
            string filePath = FilePath;
            logger.LogInformation("Csv export started to {File}", filePath);
            return Task.Run(async () =>
            {
                await using (CsvExportManager csvExport = CsvExportManager.FromFile(filePath))
                {
                    foreach (FolderViewModel items in folderList)
                    {
                        if (!items.IsWorking)
                        {
                            // The table holds all items sorted by the model's export sort column
                            // and direction; the using disposes it right after it is written.
                            using (DataTable dataTable = exportTableGenerator.GetFolderTable(items.AllItems, items.GetExportSortColumn(), items.SortDirection))
                            {
                                csvExport.WriteLargeData(items.DisplayName, dataTable, ResourceManager.FolderReportCaption, items.ExportDate);
                            }
                        }
                    }
                }
            });
        }

        [Log]
        public override Task ExportAsync(IEnumerable<OwnerReportViewModel> ownerList)
        {
            string filePath = FilePath;
            logger.LogInformation("Csv export started to {File}", filePath);
            return Task.Run(async () =>
            {
                await using (CsvExportManager csvExport = CsvExportManager.FromFile(filePath))
                {
                    foreach (OwnerReportViewModel items in ownerList)
                    {
                        if (!items.IsWorking)
                        {
                            // Same sorted-table pattern as the folder overload, but built by
                            // GetOwnerTable and labelled with the owner report caption.
                            using (DataTable dataTable = exportTableGenerator.GetOwnerTable(items.AllItems, items.GetExportSortColumn(), items.SortDirection))
                            {
                                csvExport.WriteLargeData(items.DisplayName, dataTable, ResourceManager.OwnerReportCaption, items.ExportDate);
                            }
                        }
                    }
                }
            });
        }

        [Log]
        public override Task ExportAsync(IEnumerable<UserReportBaseViewModel> userReports)
        {
            string filePath = FilePath;
            logger.LogInformation("Csv export started to {File}", filePath);
            return Task.Run(async () =>
            {
                await using (CsvExportManager csvExport = CsvExportManager.FromFile(filePath))
                {
                    foreach (UserReportBaseViewModel items in userReports)
                    {
                        if (!items.IsWorking)
                        {
                            // The generated table goes straight into WriteLargeData with the user
                            // report caption instead of an ACL list.
                            csvExport.WriteLargeData(items.DisplayName, exportTableGenerator.GetUserReportSortTable(items),
                                ResourceManager.UserReportCaption, items.ExportDate);
                        }
                    }
                }
            });
        }

        [Log]
        public override Task ExportAsync(IEnumerable<DifferentItemViewModel> models)
        {
            string filePath = FilePath;
            logger.LogInformation("Csv export started to {File}", filePath);
            return Task.Run(async () =>
            {
                await using (CsvExportManager csvExport = CsvExportManager.FromFile(filePath))
                {
                    foreach (DifferentItemViewModel items in models)
                    {
                        // Difference models are filtered on ExportItems being non-null rather than
                        // on IsWorking.
                        if (items.ExportItems != null)
                        {
                            // The item's Path stands in for a display name, and the current local
                            // time is used as the export date because the model provides none.
                            csvExport.WriteLargeData(items.Path, items.ExportItems,
                                Enumerable.Empty<FileSystem.Interop.Abstractions.IAclModel>(), System.DateTime.Now);
                        }
                    }
                }
            });
        }

        [Log]
        public override async Task ExportAsync(IEnumerable<PrincipalMembershipViewModel> principalMemberships)
        {
            // In this overload and the next, FilePath is read once for the log entry and again
            // inside the task.
            logger.LogInformation("Csv export started to {File}", FilePath);
            await Task.Run(async () =>
            {
                // A plain using disposes the manager synchronously when the loop ends.
                using (CsvExportManager csvExport = CsvExportManager.FromFile(FilePath))
                {
                    foreach (PrincipalMembershipViewModel items in principalMemberships)
                    {
                        if (!items.IsWorking)
                        {
                            // Memberships are written from the model's own ExportMemberships
                            // table, not from the generator, under the user report caption.
                            csvExport.WriteLargeData(items.DisplayName, items.ExportMemberships,
                                ResourceManager.UserReportCaption, items.ExportDate);
                        }
                    }
                }
            });
        }

        [Log]
        public override async Task ExportAsync(IEnumerable<GroupMembersViewModel> groupMembers)
        {
            logger.LogInformation("Csv export started to {File}", FilePath);
            await Task.Run(async () =>
            {
                using (CsvExportManager csvExport = CsvExportManager.FromFile(FilePath))
                {
                    foreach (GroupMembersViewModel items in groupMembers)
                    {
                        if (!items.IsWorking)
                        {
                            // Group members are sorted by the model's export sort column and
                            // direction and written under the user report caption.
                            csvExport.WriteLargeData(items.DisplayName, exportTableGenerator.GetGroupMembersTable(items.AllItems, items.GetExportSortColumn(), items.SortDirection),
                                ResourceManager.UserReportCaption, items.ExportDate);
                        }
                    }
                }
            });
        }

    }
}

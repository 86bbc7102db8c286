/*
 * Writes report view models into an .xlsx workbook at FilePath, generally one numbered worksheet
 * per item. Each overload runs on a thread-pool task and creates its own ExcelExportManager. It
 * takes each item's table from the shared ExportTableGenerator and hands it to WriteLargeData with
 * a title, a caption or ACL list, and a date. Most overloads skip items whose IsWorking flag is
 * set. Save is called once, after every item has been written.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEDOR.Resources;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.ViewModel.AdMembers;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Permission;
using RENBEDOR.ViewModel.Owner;
using RENBEDOR.ViewModel.ShareReport;
using RENBEDOR.ViewModel.UserReport;
using RENBEDOR.ExcelExporter;

namespace RENBEDOR.ViewModel.Exporter
{
    /// <summary>
    /// The ExporterBase overrides write Excel output; FilePath and FileName are read from the base
    /// class, and FileName is also set in the share overload.
    /// </summary>
    public class Excel : ExporterBase
    {
        /// <summary>
        /// One generator is shared by every overload and builds the table that each worksheet
        /// receives.
        /// </summary>
        private readonly ExportTableGenerator exportTableGenerator;

        public Excel(ExportTableGenerator exportTableGenerator)
        {
            this.exportTableGenerator = exportTableGenerator;
        }

        /// <summary>
        /// Reported to ExporterBase as this exporter's file extension.
        /// </summary>
        protected override string FileExtension { get { return ".xlsx"; } }

        public override Task ExportAsync(IEnumerable<PermissionReportBaseViewModel> accessControlList)
        {
            return Task.Run(() =>
            {
                var fullReportExportProcessor = new ExcelExportManager(FilePath);
                // The counter is pre-incremented, so the first sheet is "1". The same string then
                // names both the new worksheet and the WriteLargeData target. For items [busy,
                // ready, ready], this gives sheets "1" and "2".
                int sheetNumber = 0;
                foreach (var item in accessControlList)
                {
                    // A busy item is skipped before the counter moves, so sheet numbers stay
                    // consecutive.
                    if (!item.IsWorking)
                    {
                        fullReportExportProcessor.AddWorksheet((++sheetNumber).ToString());
                        // The table is built from the whole item, before its concrete type is
                        // checked below.
                        var exportResult = exportTableGenerator.GetPermissionsSortTable(item);

                        if (item is PermissionsViewModel pv)
                        {
                            // Only a PermissionsViewModel brings its own AccessControlList into
                            // the sheet.
                            fullReportExportProcessor.WriteLargeData(sheetNumber.ToString(), pv.DisplayName, exportResult, pv.AccessControlList, pv.ExportDate);
                        }
                        else
                        {
                            // Other permission report types are written with an empty ACL
                            // sequence.
                            fullReportExportProcessor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, Enumerable.Empty<IAclModel>(), item.ExportDate);
                        }
                    }
                }
                // Save runs even when every item was skipped.
                fullReportExportProcessor.Save();
            });
        }

        public override Task ExportAsync(IEnumerable<FolderViewModel> folderList)
        {
            return Task.Run(() =>
                {
                    var processor = new ExcelExportManager(FilePath);
                    int sheetNumber = 0;
                    foreach (var item in folderList)
                    {
                        if (!item.IsWorking)
                        {
                            processor.AddWorksheet((++sheetNumber).ToString());
                            // The item's own export sort column and direction decide the row order
                            // of the table.
                            var exportResult = exportTableGenerator.GetFolderTable(item.AllItems, item.GetExportSortColumn(), item.SortDirection);
                            processor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, ExportResource.FolderReportCaption, item.ExportDate);
                        }
                    }
                    processor.Save();
                });
        }

        public override Task ExportAsync(IEnumerable<OwnerReportViewModel> ownerList)
        {
            return Task.Run(() =>
            {
                var fullReportExportProcessor = new ExcelExportManager(FilePath);
                int sheetNumber = 0;
                foreach (var item in ownerList)
                {
                    if (!item.IsWorking)
                    {
                        fullReportExportProcessor.AddWorksheet((++sheetNumber).ToString());
                        var exportResult = exportTableGenerator.GetOwnerTable(item.AllItems, item.GetExportSortColumn(), item.SortDirection);
                        // The caption is the fixed owner-report resource, not one taken from the
                        // item.
                        fullReportExportProcessor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, ExportResource.OwnerReportCaption, item.ExportDate);
                    }
                }
                fullReportExportProcessor.Save();
            });
        }

        public override async Task ExportAsync(IEnumerable<UserReportBaseViewModel> userReports)
        {
            await Task.Run(() =>
            {
                var processor = new ExcelExportManager(FilePath);
                int sheetNumber = 0;
                foreach (var item in userReports)
                {
                    if (item.IsWorking)
                    {
                        continue;
                    }
                    processor.AddWorksheet((++sheetNumber).ToString());
                    string sheetCaption;
                    // The generator picks the table and its caption from the concrete user report
                    // type, and returns the caption through the out parameter.
                    var exportResult = exportTableGenerator.GetTable(item, out sheetCaption);

                    processor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, sheetCaption, item.ExportDate);
                }
                processor.Save();
            });
        }

        public override Task ExportAsync(SharedServerViewModel sharedServer)
        {
            return Task.Run(() =>
            {
                // The share name is prefixed to FileName before ExcelExportManager is created from
                // FilePath below. Moving this after that line would leave the name out of the path
                // the workbook is created with.
                FileName = sharedServer.DisplayName + "_" + FileName;

                // The table is built before the IsWorking check. When the server is busy, the
                // table is built but never written.
                var exportTable = exportTableGenerator.GetShareReportTable(sharedServer);

                var processor = new ExcelExportManager(FilePath);

                // A busy server gets neither WriteLargeData nor Save. This overload writes through
                // the WriteLargeData call that takes no sheet name.
                if (!sharedServer.IsWorking)
                {
                    processor.WriteLargeData(exportTable, ExportResource.ShareReportCaption + "_" + sharedServer.DisplayName, sharedServer.ExportDate);
                    processor.Save();
                }
            });
        }

        public override Task ExportAsync(IEnumerable<DifferentItemViewModel> models)
        {
            return Task.Run(() =>
            {
                int sheetNumber = 0;

                var processor = new ExcelExportManager(FilePath);
                foreach (var item in models)
                {
                    // The counter advances for every item, including those with null ExportItems.
                    // Each sheet number therefore matches the item's position in the list: for
                    // items [a, null, c], the numbers used are "1" and "3".
                    sheetNumber++;
                    if (item.ExportItems != null)
                    {
                        // No AddWorksheet call comes first here, and the report date is the
                        // current time rather than a value from the item.
                        processor.WriteLargeData(sheetNumber.ToString(), newTitle: item.Path, sourceTable: item.ExportItems, model: Enumerable.Empty<IAclModel>(), reportDate: DateTime.Now);
                    }
                }
                processor.Save();

            });
        }

        public override async Task ExportAsync(IEnumerable<PrincipalMembershipViewModel> principalMemberships)
        {
            await Task.Run(() =>
            {
                var processor = new ExcelExportManager(FilePath);
                int sheetNumber = 0;
                foreach (var item in principalMemberships)
                {
                    if (item.IsWorking)
                    {
                        continue;
                    }
                    processor.AddWorksheet((++sheetNumber).ToString());
                    // Only AllItems goes into the table; the caption is the fixed
                    // principal-membership resource.
                    var exportResult = exportTableGenerator.GetPrincipalMembershipTable(item.AllItems);
                    processor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, ExportResource.PrincipalMembershipCaption, item.ExportDate);
                }
                processor.Save();
            });
        }

        public override async Task ExportAsync(IEnumerable<GroupMembersViewModel> groupMembers)
        {
            await Task.Run(() =>
            {
                var processor = new ExcelExportManager(FilePath);
                int sheetNumber = 0;
                foreach (var item in groupMembers)
                {
                    if (item.IsWorking)
                    {
                        continue;
                    }
                    processor.AddWorksheet((++sheetNumber).ToString());
                    // This mirrors the principal-membership overload but uses the group-members
                    // table and caption.
                    var exportResult = exportTableGenerator.GetGroupMembersTable(item.AllItems);
                    processor.WriteLargeData(sheetNumber.ToString(), item.DisplayName, exportResult, ExportResource.GroupMembershipCaption, item.ExportDate);
                }
                processor.Save();
            });
        }
    }
}

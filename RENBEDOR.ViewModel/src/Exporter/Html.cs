/*
 * Writes permission, folder, owner, share and difference reports to an HTML file at FilePath, each
 * of these overloads doing its work on a thread-pool task through Task.Run. Tables come from the
 * injected ExportTableGenerator. A single HtmlExportManager per call receives one WriteLargeData
 * section per report, and Save is called once after all sections are written. Reports with
 * IsWorking set are skipped. The two membership overloads return without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel.AdMembers;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Permission;

namespace RENBEDOR.ViewModel.Exporter
{
    /// <summary>
    ///     Экспортирует таблицы в HTML файл
    /// </summary>
    public class Html : ExporterBase
    {
        /// <summary>
        /// Shared by every overload; turns view-model data into the tables handed to the manager.
        /// </summary>
        private readonly ExportTableGenerator exportTableGenerator;

        public Html(ExportTableGenerator exportTableGenerator)
        {
            this.exportTableGenerator = exportTableGenerator;
        }

        /// <summary>
        ///     Расширение для файла
        /// </summary>
        protected override string FileExtension => ".html";

        /// <summary>
        ///     Экспортирует данные с сохранением секций
        /// </summary>
        /// <param name="accessControlList">
        ///     Данные для экспорта
        /// </param>
        public override Task ExportAsync(IEnumerable<PermissionReportBaseViewModel> accessControlList)
        {
            return Task.Run(() =>
            {
                // One manager per export call, so every report in the list ends up as a section of
                // the same file.
                var manager = new HtmlExporter.HtmlExportManager(this.FilePath);

                foreach (var acl in accessControlList)
                {
                    // Reports with IsWorking set are left out, while the remaining reports in the
                    // list are still exported.
                    if (acl.IsWorking)
                        continue;

                    var exportDataTable = this.exportTableGenerator.GetPermissionsSortTable(acl);

                    // Only PermissionsViewModel exposes an AccessControlList, which is copied with
                    // ToList and written beside the sorted table. Any other permission report gets
                    // an empty ACL sequence instead.
                    if (acl is PermissionsViewModel model)
                        manager.WriteLargeData(model.DisplayName,
                            exportDataTable,
                            model.AccessControlList.ToList(),
                            model.ExportDate);
                    else
                        manager.WriteLargeData(acl.DisplayName,
                            exportDataTable,
                            Enumerable.Empty<IAclModel>(),
                            acl.ExportDate);
                }

                // Called after the loop even when the input list is empty or every report was
                // skipped.
                manager.Save();
            });
        }

        /// <summary>
        ///     Экспортирует данные с сохранением секций
        /// </summary>
        /// <param name="folderList">
        ///     Данные для экспорта
        /// </param>
        public override Task ExportAsync(IEnumerable<FolderViewModel> folderList)
        {
            return Task.Run(() =>
            {
                var manager = new HtmlExporter.HtmlExportManager(this.FilePath);

                foreach (var folderReport in folderList)
                {
                    if (folderReport.IsWorking)
                        continue;

                    // The table holds all items of the report, ordered by the view model's export
                    // sort column and current sort direction.
                    var exportDataTable = this.exportTableGenerator.GetFolderTable(folderReport.AllItems,
                        folderReport.GetExportSortColumn(),
                        folderReport.SortDirection);

                    // Unlike the permission overload, this section is given a resource caption
                    // rather than ACL entries.
                    manager.WriteLargeData(folderReport.DisplayName,
                        exportDataTable,
                        ExportResource.FolderReportCaption,
                        folderReport.ExportDate);
                }

                manager.Save();
            });
        }

        /// <summary>
        ///     Экспортирует данные с сохранением секций
        /// </summary>
        /// <param name="ownerList">
        ///     Данные для экспорта
        /// </param>
        public override Task ExportAsync(IEnumerable<Owner.OwnerReportViewModel> ownerList)
        {
            return Task.Run(() =>
            {
                var manager = new HtmlExporter.HtmlExportManager(this.FilePath);

                foreach (var owner in ownerList)
                {
                    if (owner.IsWorking)
                        continue;

                    var exportDataTable = this.exportTableGenerator.GetOwnerTable(owner.AllItems,
                         owner.GetExportSortColumn(),
                        owner.SortDirection);
                    // Same pattern as the folder export, but with the owner caption.
                    manager.WriteLargeData(owner.DisplayName, exportDataTable, ExportResource.OwnerReportCaption, owner.ExportDate);
                }

                manager.Save();
            });
        }

        /// <summary>
        ///     Экспортирует данные с сохранением секций
        /// </summary>
        /// <param name="sharedServer">
        ///     Данные для экспорта
        /// </param>
        public override Task ExportAsync(RENBEDOR.ViewModel.ShareReport.SharedServerViewModel sharedServer)
        {
            return Task.Run(() =>
            {
                // Prefixes the file name with the server's display name, so a server "SRV1" and a
                // file name "report" give "SRV1 report". This happens before the manager is built
                // from FilePath.
                this.FileName = sharedServer.DisplayName + " " + this.FileName;
                // The table is generated before the IsWorking check, so the generator runs even
                // for a server that is then skipped.
                var dataTable = this.exportTableGenerator.GetShareReportTable(sharedServer);

                var manager = new HtmlExporter.HtmlExportManager(this.FilePath);
                // A server with IsWorking set makes the task return before WriteLargeData and Save
                // are called.
                if (sharedServer.IsWorking)
                    return;

                // Writes a single section whose caption joins the share report caption and the
                // server name.
                manager.WriteLargeData(dataTable,
                    ExportResource.ShareReportCaption + " " + sharedServer.DisplayName,
                    sharedServer.ExportDate);

                manager.Save();
            });
        }

        /// <summary>
        ///     Экспортирует данные с сохранением секций
        /// </summary>
        /// <param name="models">
        ///     Данные для экспорта
        /// </param>
        public override Task ExportAsync(IEnumerable<RENBEDOR.ViewModel.Permission.DifferentItemViewModel> models)
        {
            return Task.Run(() =>
            {
                var manager = new HtmlExporter.HtmlExportManager(this.FilePath);

                foreach (var model in models)
                {
                    // Items whose ExportItems is null are skipped. The others are written with
                    // Path as the section title, no ACL entries and the current time as the export
                    // date.
                    if (model.ExportItems != null) manager.WriteLargeData(model.Path, model.ExportItems, Enumerable.Empty<IAclModel>(), DateTime.Now);
                }

                manager.Save();
            });
        }

        /// <summary>
        /// Awaits an already completed task, so the call finishes without exporting membership
        /// data.
        /// </summary>
        public override async Task ExportAsync(IEnumerable<PrincipalMembershipViewModel> principalMemberships)
        {
            await Task.FromResult(0);
        }

        /// <summary>
        /// Like the overload above, completes immediately and writes no group member data.
        /// </summary>
        public override async Task ExportAsync(IEnumerable<GroupMembersViewModel> groupMembers)
        {
            await Task.FromResult(0);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using RENBEDOR.ViewModel.AdMembers;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Owner;
using RENBEDOR.ViewModel.Permission;
using RENBEDOR.ViewModel.ShareReport;
using RENBEDOR.ViewModel.UserReport;

namespace RENBEDOR.ViewModel.Exporter
{
    /// <summary>
    /// Writes reports to a file of one format. A report kind the format does not handle is not
    /// written: its export completes at once.
    /// </summary>
    public abstract class ExporterBase
    {
        protected abstract string FileExtension { get; }

        public string FileName { get; set; }

        /// <summary>
        /// The folder the file is written to.
        /// </summary>
        public string FolderPath { get; set; }

        public string FilePath => Path.Combine(FolderPath ?? string.Empty, FileName + FileExtension);

        public virtual Task ExportAsync(IEnumerable<PermissionReportBaseViewModel> accessControlList) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<FolderViewModel> folderList) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<OwnerReportViewModel> ownerList) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<UserReportBaseViewModel> userReports) => Task.CompletedTask;

        public virtual Task ExportAsync(SharedServerViewModel sharedServer) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<DifferentItemViewModel> models) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<PrincipalMembershipViewModel> principalMemberships) => Task.CompletedTask;

        public virtual Task ExportAsync(IEnumerable<GroupMembersViewModel> groupMembers) => Task.CompletedTask;
    }
}

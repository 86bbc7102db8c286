using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEDOR.FileSystem.Interop.Abstractions;

namespace RENBEDOR.ViewModel.Permission
{
    /// <summary>
    /// Who has access to a folder, with the folder's access control list.
    /// </summary>
    public class PermissionsViewModel : PermissionReportBaseViewModel
    {
        public PermissionsViewModel(string folderPath, DataTable rows, IEnumerable<IAclModel> accessControlList, DateTime exportDate)
            : base(folderPath, rows, exportDate)
        {
            AccessControlList = accessControlList.ToList();
        }

        public IList<IAclModel> AccessControlList { get; }

        /// <summary>
        /// The column naming the group through which a user has access.
        /// </summary>
        public string OriginatingGroupColumnName => "OriginatingGroup";
    }
}

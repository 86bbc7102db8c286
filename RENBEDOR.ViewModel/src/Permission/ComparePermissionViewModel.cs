using System;
using System.Data;

namespace RENBEDOR.ViewModel.Permission
{
    /// <summary>
    /// The permissions of two folders side by side.
    /// </summary>
    public class ComparePermissionViewModel : PermissionReportBaseViewModel
    {
        public ComparePermissionViewModel(string displayName, DataTable rows, DateTime exportDate)
            : base(displayName, rows, exportDate)
        {
        }
    }
}

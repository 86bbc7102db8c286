using System;
using System.Data;

namespace RENBEDOR.ViewModel.UserReport
{
    /// <summary>
    /// The folders a user has access to.
    /// </summary>
    public class UserReportViewModel : UserReportBaseViewModel
    {
        public UserReportViewModel(string displayName, DataTable rows, DateTime exportDate)
            : base(displayName, rows, exportDate)
        {
        }
    }
}

using System;
using System.Data;

namespace RENBEDOR.ViewModel.UserReport
{
    /// <summary>
    /// The access of two users side by side.
    /// </summary>
    public class CompareUserReportViewModel : UserReportBaseViewModel
    {
        public CompareUserReportViewModel(string displayName, DataTable rows, DateTime exportDate)
            : base(displayName, rows, exportDate)
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.ViewModel.UserReport
{
    /// <summary>
    /// A user report read back from storage; its table has the columns the rows show.
    /// </summary>
    public class SavedUserReportViewModel : UserReportBaseViewModel
    {
        public SavedUserReportViewModel(string displayName, IEnumerable<SavedFolderItemViewModel> items, DateTime exportDate)
            : base(displayName, ExportTableGenerator.CreateTable(items, SavedFolderItemViewModel.DisplayColumns), exportDate)
        {
            AllItems = items.ToList();
        }

        public IList<SavedFolderItemViewModel> AllItems { get; }
    }
}

/*
 * Holds the folders of one owner, copied into a list when the object is built, with the owner as
 * the display name and the date of the data. Exports are ordered by the folder Name column unless
 * a sort column has been set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEDOR.ViewModel.Folder;

namespace RENBEDOR.ViewModel.Owner
{
    /// <summary>
    /// The folders a user owns.
    /// </summary>
    public class OwnerReportViewModel : LimitDataViewModel
    {
        public OwnerReportViewModel(string owner, IEnumerable<FolderItemViewModel> items, DateTime exportDate)
        {
            DisplayName = owner;
            AllItems = items.ToList();
            ExportDate = exportDate;
        }

        public IList<FolderItemViewModel> AllItems { get; }

        protected override string FirstExportColumn => nameof(FolderItemViewModel.Name);
    }
}

/*
 * Holds one folder path and its subfolder items for export. The items are copied into a list when
 * the object is built, and exports are ordered by the Name column unless a sort column has been
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEDOR.ViewModel.Folder
{
    /// <summary>
    /// The subfolders of a folder.
    /// </summary>
    public class FolderViewModel : LimitDataViewModel
    {
        public FolderViewModel(string folderPath, IEnumerable<FolderItemViewModel> items, DateTime exportDate)
        {
            DisplayName = folderPath;
            AllItems = items.ToList();
            ExportDate = exportDate;
        }

        public IList<FolderItemViewModel> AllItems { get; }

        protected override string FirstExportColumn => nameof(FolderItemViewModel.Name);
    }
}

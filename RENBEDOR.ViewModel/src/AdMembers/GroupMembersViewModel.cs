/*
 * A group members report. The group name becomes the title, the members are copied into a list at
 * construction, and DisplayName is named as the first export column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEDOR.ViewModel.AdBrowser;

namespace RENBEDOR.ViewModel.AdMembers
{
    /// <summary>
    /// The members of a directory group.
    /// </summary>
    public class GroupMembersViewModel : LimitDataViewModel
    {
        public GroupMembersViewModel(string groupName, IEnumerable<PrincipalViewModel> members, DateTime exportDate)
        {
            DisplayName = groupName;
            // ToList copies the sequence, so later changes to the source are not seen.
            AllItems = members.ToList();
            ExportDate = exportDate;
        }

        public IList<PrincipalViewModel> AllItems { get; }

        protected override string FirstExportColumn => nameof(PrincipalViewModel.DisplayName);
    }
}

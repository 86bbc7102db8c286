/*
 * Lists the groups that one principal belongs to, with the principal's name as the title.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEDOR.ViewModel.AdBrowser;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.ViewModel.AdMembers
{
    /// <summary>
    /// The groups a user or group belongs to.
    /// </summary>
    public class PrincipalMembershipViewModel : LimitDataViewModel
    {
        public PrincipalMembershipViewModel(string principalName, IEnumerable<PrincipalViewModel> groups, DateTime exportDate)
        {
            DisplayName = principalName;
            AllItems = groups.ToList();
            ExportDate = exportDate;
        }

        public IList<PrincipalViewModel> AllItems { get; }

        /// <summary>
        /// Builds a new table on every read, with the four principal columns and no sorting, so the
        /// rows follow the order of AllItems.
        /// </summary>
        public DataTable ExportMemberships => new ExportTableGenerator().GetPrincipalMembershipTable(AllItems);
    }
}

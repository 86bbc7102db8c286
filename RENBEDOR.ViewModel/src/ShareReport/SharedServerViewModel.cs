/*
 * Holds the shares of a server, copied into a list when the object is built, with the server name
 * as the display name and the date of the data. It does not override FirstExportColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEDOR.ViewModel.ShareReport
{
    /// <summary>
    /// The shares of a server.
    /// </summary>
    public class SharedServerViewModel : LimitDataViewModel
    {
        public SharedServerViewModel(string serverName, IEnumerable<ShareViewModel> shares, DateTime exportDate)
        {
            DisplayName = serverName;
            Shares = shares.ToList();
            ExportDate = exportDate;
        }

        public IList<ShareViewModel> Shares { get; }
    }
}

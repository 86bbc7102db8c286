/*
 * Prism event that carries a whole sequence of SavedUserReportListItemViewModel items in a single
 * publish.
 */
using RENBEDOR.ViewModel.UserReport;
using System.Collections.Generic;

namespace RENBEDOR.ViewModel.Events
{
    internal class SavedUserReportsDeletedEvent : Prism.Events.PubSubEvent<IEnumerable<SavedUserReportListItemViewModel>>
    {
    }
}

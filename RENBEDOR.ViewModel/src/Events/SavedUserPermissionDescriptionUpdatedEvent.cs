/*
 * Prism event that carries one SavedUserReportListItemViewModel payload to its subscribers.
 */
using RENBEDOR.ViewModel.UserReport;

namespace RENBEDOR.ViewModel.Events
{
    internal class SavedUserPermissionDescriptionUpdatedEvent : Prism.Events.PubSubEvent<SavedUserReportListItemViewModel>
    {
    }
}

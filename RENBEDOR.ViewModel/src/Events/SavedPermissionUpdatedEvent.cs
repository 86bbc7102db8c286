/*
 * Prism keys subscriptions by event type, so this SavedReportItemViewModel event stays separate
 * from the others.
 */
using RENBEDOR.ViewModel.Permission;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class SavedPermissionUpdatedEvent : PubSubEvent<SavedReportItemViewModel>
    {
    }
}

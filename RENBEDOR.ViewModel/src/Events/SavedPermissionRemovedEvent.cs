/*
 * Prism event with a SavedReportItemViewModel payload, the same payload type PermissionSavedEvent
 * uses.
 */
using RENBEDOR.ViewModel.Permission;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class SavedPermissionRemovedEvent : PubSubEvent<SavedReportItemViewModel>
    {
    }
}

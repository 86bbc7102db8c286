/*
 * Prism event that delivers a SavedReportItemViewModel to its subscribers when published.
 */
using RENBEDOR.ViewModel.Permission;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class PermissionSavedEvent : PubSubEvent<SavedReportItemViewModel>
    {
    }
}

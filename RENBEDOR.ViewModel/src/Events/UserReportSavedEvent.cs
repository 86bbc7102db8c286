/*
 * Prism event with no payload; publishing it only signals its subscribers.
 */
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class UserReportSavedEvent : PubSubEvent
    {
    }
}

/*
 * Prism event without arguments; subscribers run when it is published.
 */
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class HomeFloaterCloseRequested : PubSubEvent
    {
    }
}

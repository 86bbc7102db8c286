/*
 * Prism event that carries a SharedServerViewModel instance to each subscriber.
 */
using RENBEDOR.ViewModel.ShareReport;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class RemoveServerEvent : PubSubEvent<SharedServerViewModel>
    {
    }
}

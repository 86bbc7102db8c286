/*
 * Prism event with no payload, so subscribers are signalled by Publish() alone.
 */
namespace RENBEDOR.ViewModel.Events
{
    internal class CloseApplicationEvent : Prism.Events.PubSubEvent
    {
    }
}

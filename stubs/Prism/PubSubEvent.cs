// Stand-in for Prism's PubSubEvent (Prism.Events), which no registry here serves. Nothing in the
// project publishes or subscribes; the event classes only name their payloads, so both bases are
// empty.
namespace Prism.Events
{
    public class PubSubEvent
    {
    }

    public class PubSubEvent<TPayload>
    {
    }
}

/*
 * Prism event delivering a DirectoryTreeOpenRequestedData payload, a report type and path, to
 * subscribers.
 */
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class DirectoryTreeOpenRequested : PubSubEvent<DirectoryTreeOpenRequestedData>
    {
    }
}

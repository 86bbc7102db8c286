/*
 * Public Prism event that carries a single string payload to its subscribers.
 */
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    public class HomeFolderTreeOpenEvent : PubSubEvent<string>
    {
    }
}

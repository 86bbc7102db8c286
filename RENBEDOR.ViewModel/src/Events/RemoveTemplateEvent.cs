/*
 * Prism event that passes a TemplateItemViewModel payload to its subscribers.
 */
using RENBEDOR.ViewModel.Templates;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class RemoveTemplateEvent : PubSubEvent<TemplateItemViewModel>
    {
    }
}

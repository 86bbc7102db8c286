/*
 * Prism event whose publishers pass a TemplateItemViewModel to each subscriber.
 */
using RENBEDOR.ViewModel.Templates;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class EditTemplateEvent : PubSubEvent<TemplateItemViewModel>
    {
    }
}

/*
 * Prism event that passes a TemplateItemViewModel to subscribers when published.
 */
using RENBEDOR.ViewModel.Templates;
using Prism.Events;

namespace RENBEDOR.ViewModel.Events
{
    internal class TemplateStartedEvent : PubSubEvent<TemplateItemViewModel>
    {
    }
}

/*
 * Prism event whose subscribers receive a sequence of strings when published.
 */
using Prism.Events;
using System.Collections.Generic;

namespace RENBEDOR.ViewModel.Events
{
    internal class AddServersEvent : PubSubEvent<IEnumerable<string>>
    {
    }
}

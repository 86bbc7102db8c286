/*
 * Wraps one saved template for display and takes DisplayName from the template's Name when built;
 * a null template throws at that point.
 */
using RENBEDOR.Templates;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Templates
{
    /// <summary>
    /// Shows one saved template.
    /// </summary>
    public class TemplateItemViewModel : ViewModelBase
    {
        public TemplateItemViewModel(Template template)
        {
            Template = template;
            DisplayName = template.Name;
        }

        public Template Template { get; }
    }
}

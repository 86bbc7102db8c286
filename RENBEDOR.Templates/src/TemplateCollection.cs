/*
 * An XML-serialisable list of templates that TemplateFile reads and writes.
 */
using System.Collections.ObjectModel;

namespace RENBEDOR.Templates
{
    public class TemplateCollection : Collection<Template>
    {
    }
}

/*
 * Static factory that hands out ITemplateFile objects built from a directory.
 */
using RENBEDOR.Templates.Abstractions;

namespace RENBEDOR.Templates
{
    public class TemplateFileFactory
    {
        /// <summary>
        /// Private, so callers cannot create instances.
        /// </summary>
        private TemplateFileFactory()
        {
        }
        public static ITemplateFile GetTemplateFile(string directory) { return new TemplateFile(directory); }
    }
}

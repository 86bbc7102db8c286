/*
 * Contract for a template file: its path, templates, inaccessibility flag, saving and creating
 * templates.
 */
namespace RENBEDOR.Templates.Abstractions
{
    public interface ITemplateFile
    {
        string FilePath { get; }

        TemplateCollection Templates { get; }

        bool Inaccessible { get; }

        void Save();

        Template CreateTemplate();
    }
}

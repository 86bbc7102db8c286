/*
 * Turns a raw access rule into its display model with readable text.
 */
namespace RENBEDOR.FileSystem.Interop.Abstractions
{
    public interface IAclModelBuilder
    {
        IAclModel Build(IAcl acl);
    }
}

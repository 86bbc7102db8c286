/*
 * A listed folder: its path, its name, and whether it has subfolders or denied access.
 */
namespace RENBEDOR.FileSystem.Interop.Abstractions
{
    public interface IFolder
    {
        string FullName { get; }

        string Name { get; }

        bool HasSubFolders { get; }

        bool AccessDenied { get; }
    }
}

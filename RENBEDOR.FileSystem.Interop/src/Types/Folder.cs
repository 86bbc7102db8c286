/*
 * Holds a folder's fixed full name and name, plus two flags that callers set after creation:
 * whether it has subfolders and whether access to it was denied.
 */
using RENBEDOR.FileSystem.Interop.Abstractions;

namespace RENBEDOR.FileSystem.Interop.Types
{
    internal sealed class Folder : IFolder
    {
        private readonly string fullName;
        private readonly string name;
        private bool hasSubFolders;
        private bool accessDenied;

        public string FullName => this.fullName;

        public string Name => this.name;

        public bool HasSubFolders
        {
            get => this.hasSubFolders;
            set => this.hasSubFolders = value;
        }

        public bool AccessDenied
        {
            get => this.accessDenied;
            set => this.accessDenied = value;
        }
    }
}

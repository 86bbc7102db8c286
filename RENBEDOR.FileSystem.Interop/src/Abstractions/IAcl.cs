/*
 * A read-only view of one folder access rule: its identity, allow or deny, rights, inheritance and
 * propagation flags, account kind, and whether it was inherited.
 */
using System.Security.AccessControl;

namespace RENBEDOR.FileSystem.Interop.Abstractions
{
    /// <summary>
    /// One access rule of a folder.
    /// </summary>
    public interface IAcl
    {
        string AccountName { get; }

        AccessControlType Type { get; }

        InheritanceFlags InheritanceFlags { get; }

        FileSystemRights Rights { get; }

        AccountType AccountType { get; }

        PropagationFlags PropagationFlags { get; }

        bool Inherited { get; }
    }
}

/*
 * Fixes one access rule's identity, type, rights and flags at construction. Inherited and
 * AccountType stay settable, so each can be filled in after the rule is created.
 */
using System.Security.AccessControl;
using RENBEDOR.FileSystem.Interop.Abstractions;

namespace RENBEDOR.FileSystem.Interop
{
    /// <summary>
    /// One access rule as read from a folder; AccountName is the rule's identity.
    /// </summary>
    public sealed class Acl : IAcl
    {
        public Acl(string accountName, AccessControlType type, FileSystemRights rights, InheritanceFlags inheritanceFlags, PropagationFlags propagationFlags)
        {
            AccountName = accountName;
            Type = type;
            Rights = rights;
            InheritanceFlags = inheritanceFlags;
            PropagationFlags = propagationFlags;
        }

        public string AccountName { get; }

        public AccessControlType Type { get; }

        public FileSystemRights Rights { get; }

        public InheritanceFlags InheritanceFlags { get; }

        public PropagationFlags PropagationFlags { get; }

        /// <summary>
        /// False until a caller sets it.
        /// </summary>
        public bool Inherited { get; set; }

        /// <summary>
        /// AccountType.Unresolved, the enum's first and zero value, until a caller sets it.
        /// </summary>
        public AccountType AccountType { get; set; }
    }
}

/*
 * The display form of an access rule. It holds the IAcl values fixed at construction plus four
 * settable strings with readable text for the type, inheritance flags, rights and account type.
 */
using System.Security.AccessControl;
using RENBEDOR.FileSystem.Interop.Abstractions;

namespace RENBEDOR.FileSystem.Interop.Types
{
    /// <summary>
    /// An access rule for display; AclModelBuilder fills the text properties.
    /// </summary>
    public sealed class AclModel : IAclModel
    {
        /// <summary>
        /// The parameters come in a different order from Acl's constructor: inheritance flags
        /// before rights, and account type before propagation flags.
        /// </summary>
        public AclModel(string accountName, AccessControlType type, InheritanceFlags inheritanceFlags, FileSystemRights rights, AccountType accountType, PropagationFlags propagationFlags)
        {
            AccountName = accountName;
            Type = type;
            InheritanceFlags = inheritanceFlags;
            Rights = rights;
            AccountType = accountType;
            PropagationFlags = propagationFlags;
        }

        public string AccountName { get; }

        public AccessControlType Type { get; }

        public InheritanceFlags InheritanceFlags { get; }

        public FileSystemRights Rights { get; }

        public AccountType AccountType { get; }

        public PropagationFlags PropagationFlags { get; }

        /// <summary>
        /// Not a constructor argument, so it is false unless set after construction.
        /// </summary>
        public bool Inherited { get; set; }

        /// <summary>
        /// Null until assigned. TypeString, RightsString and InheritanceFlagsString are among the
        /// fields ExportFields writes, and the CSV export writes a null as an empty field.
        /// </summary>
        public string TypeString { get; set; }

        public string InheritanceFlagsString { get; set; }

        public string RightsString { get; set; }

        public string AccountTypeString { get; set; }
    }
}

/*
 * Builds an Acl from a FileSystemAccessRule, copying the identity's string value, access type,
 * rights, inheritance and propagation flags.
 */
using System;
using System.Security.AccessControl;
using PostSharp.Patterns.Diagnostics;

namespace RENBEDOR.FileSystem.Interop
{
    [Log]
    static class FileSystemAccessRuleExtensions
    {
        public static Acl GetAclInformation(this FileSystemAccessRule rule, bool isInherited)
        {
            if (rule == null)
            {
                throw new ArgumentNullException("rule");
            }

            // Inherited comes from the caller's isInherited argument, not from the rule's own
            // IsInherited property.
            return new Acl(rule.IdentityReference.Value, rule.AccessControlType, rule.FileSystemRights, rule.InheritanceFlags, rule.PropagationFlags)
            {
                Inherited = isInherited
            };
        }
    }
}

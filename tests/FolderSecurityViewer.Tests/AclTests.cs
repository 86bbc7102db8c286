/*
 * Tests how access rules become display models, and tests a helper that finds the offset of a
 * struct field. Rule builds an allow rule for the built-in Administrators SID with the given
 * flags. The theory checks the inheritance text for five flag pairs. The facts check the rights
 * text, the handling of null, the copying of a FileSystemAccessRule, and OffsetOf against Marshal.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using RENBEDOR.FileSystem.Interop;
using RENBEDOR.FileSystem.Interop.Types;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class AclTests
    {
        /// <summary>
        /// Sequential layout fixes the field order, so Marshal.OffsetOf has a definite answer; with
        /// default packing the long Offset comes after the 4-byte Size and 4 bytes of padding, at
        /// offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Header
        {
            public int Size;
            public long Offset;
        }

        /// <summary>
        /// Only the rights and flags vary between tests; the account and the allow type stay fixed.
        /// </summary>
        private static Acl Rule(FileSystemRights rights, InheritanceFlags inheritance, PropagationFlags propagation) =>
            new Acl(@"S-1-5-32-544", AccessControlType.Allow, rights, inheritance, propagation);

        /// <summary>
        /// The last case is a flag pair with no readable phrase, so the expected text is just the
        /// inheritance flag's enum name.
        /// </summary>
        [Theory]
        [InlineData(InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, "This folder, subfolders and files")]
        [InlineData(InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, "Subfolder and files only")]
        [InlineData(InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, "Files only")]
        [InlineData(InheritanceFlags.None, PropagationFlags.None, "This folder only")]
        [InlineData(InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, "ContainerInherit")]
        public void Build_GivesReadableInheritanceText(InheritanceFlags inheritance, PropagationFlags propagation, string expected)
        {
            var model = new AclModelBuilder().Build(Rule(FileSystemRights.Read, inheritance, propagation));

            Assert.Equal(expected, model.InheritanceFlagsString);
        }

        [Fact]
        public void Build_NamesFullControl_AndKeepsOtherRightsAsTheyAre()
        {
            var builder = new AclModelBuilder();

            Assert.Equal("Full control", builder.Build(Rule(FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.None)).RightsString);
            // Rights other than full control are expected as the enum's own ToString, so this rule
            // reads "Modify, Synchronize".
            Assert.Equal((FileSystemRights.Modify | FileSystemRights.Synchronize).ToString(),
                builder.Build(Rule(FileSystemRights.Modify | FileSystemRights.Synchronize, InheritanceFlags.None, PropagationFlags.None)).RightsString);
            // Build is expected to reject null with ArgumentNullException rather than return a
            // model.
            Assert.Throws<ArgumentNullException>(() => builder.Build(null));
        }

        [Fact]
        public void GetAclInformation_CopiesTheRuleAndTheInheritedFlag()
        {
            // A deny rule with flags other than Rule's is used, so each copied field can be told
            // apart from default values.
            var rule = new FileSystemAccessRule(new SecurityIdentifier("S-1-5-32-545"), FileSystemRights.Write,
                InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Deny);

            // A rule built directly is not inherited, so passing true shows that Inherited comes
            // from the argument.
            var acl = rule.GetAclInformation(true);

            // The account name is expected as the SID text, because the rule was built from a
            // SecurityIdentifier.
            Assert.Equal("S-1-5-32-545", acl.AccountName);
            Assert.Equal(AccessControlType.Deny, acl.Type);
            Assert.Equal(FileSystemRights.Write, acl.Rights);
            Assert.Equal(InheritanceFlags.ObjectInherit, acl.InheritanceFlags);
            Assert.Equal(PropagationFlags.InheritOnly, acl.PropagationFlags);
            Assert.True(acl.Inherited);
        }

        [Fact]
        public void OffsetOf_AgreesWithMarshal()
        {
            // Both sides give an IntPtr, so the expression-based offset of Offset must equal the
            // framework's value, 8 for this layout.
            Assert.Equal(Marshal.OffsetOf(typeof(Header), nameof(Header.Offset)), MarshalExtensions.OffsetOf<Header>(h => h.Offset));
        }
    }
}

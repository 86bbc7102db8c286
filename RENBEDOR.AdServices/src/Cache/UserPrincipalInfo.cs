/*
 * Snapshots a directory user's context, name, SID and distinguished name, with equality and
 * hashing based only on the SID. CreateFrom builds an instance from a live UserPrincipal;
 * Equals(object) checks the runtime type, then defers to the typed Equals.
 */
using System;
using System.DirectoryServices.AccountManagement;
using PostSharp.Patterns.Diagnostics;

namespace RENBEDOR.AdServices.Cache
{
    public partial class UserPrincipalInfo : PrincipalInfo, IEquatable<UserPrincipalInfo>
    {
        public UserPrincipalInfo(PrincipalContextInfo context, string name, string sid, string distinguishedName)
            : base(context, name, sid, distinguishedName)
        {
        }

        // Performs a `ReferenceEquals` and then falls back on comparing the SID.

        public bool Equals(UserPrincipalInfo other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Sid == other.Sid;
        }

        public static UserPrincipalInfo CreateFrom(UserPrincipal user)
        {
            if (user is null)
                throw new ArgumentNullException(nameof(user));
            // The principal's context is converted first, so the snapshot holds context info
            // rather than the live context object.
            var context = PrincipalContextInfo.CreateFrom(user.Context);
            var name = user.Name;
            var sid = user.Sid.Value;
            var distinguishedName = user.DistinguishedName;
            return new UserPrincipalInfo(context, name, sid, distinguishedName);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match, not an is-check, keeps equality symmetric if a derived type is
            // compared with this one.
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((UserPrincipalInfo)obj);
        }

        public override int GetHashCode()
        {

            // A null SID hashes to 0, matching Equals, where two null SIDs compare equal.
            return Sid?.GetHashCode() ?? 0;
        }
    }
}

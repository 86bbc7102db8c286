/*
 * Checks the principal context cache and principal equality. TryGetContext matches keys regardless
 * of case, calls the factory only when nothing is stored and stores only non-null results.
 * UserPrincipalInfo equality goes by SID.
 */
using System;
using System.DirectoryServices.AccountManagement;
using RENBEDOR.AdServices;
using RENBEDOR.AdServices.Cache;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class PrincipalCacheTests
    {
        private static PrincipalContextInfo Context(string name) => new PrincipalContextInfo(ContextType.Domain, name, null);

        [Fact]
        public void TryGetContext_CallsTheFactoryOnlyOnAMiss_AndIgnoresKeyCase()
        {
            var cache = new PrincipalContextCache();
            var calls = 0;
            var context = Context("corp.example");

            Assert.True(cache.TryGetContext("CORP", out var first, () => { calls++; return context; }));
            // "corp" matches the entry stored under "CORP", so this factory, which would return a
            // different context, is never called.
            Assert.True(cache.TryGetContext("corp", out var second, () => { calls++; return Context("other"); }));

            Assert.Same(context, first);
            Assert.Same(context, second);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void TryGetContext_DoesNotStoreANullResult()
        {
            var cache = new PrincipalContextCache();
            var calls = 0;

            // A null from the factory makes TryGetContext return false and leaves nothing cached,
            // so the next call runs the factory again.
            Assert.False(cache.TryGetContext("corp", out _, () => { calls++; return null; }));
            Assert.False(cache.TryGetContext("corp", out _, () => { calls++; return null; }));

            Assert.Equal(2, calls);
        }

        [Fact]
        public void TryGetContext_BlankKeyThrows()
        {
            Assert.Throws<ArgumentException>(() => new PrincipalContextCache().TryGetContext(" ", out _, () => null));
        }

        [Fact]
        public void UserPrincipalInfo_EqualityGoesBySid()
        {
            var context = Context("corp");
            var user = new UserPrincipalInfo(context, "Ann", "S-1-5-21-1", "CN=Ann");

            Assert.Equal(user, new UserPrincipalInfo(context, "Ann Smith", "S-1-5-21-1", "CN=Ann Smith"));
            Assert.NotEqual(user, new UserPrincipalInfo(context, "Ann", "S-1-5-21-2", "CN=Ann"));
            // The hash is expected to match one built with only the SID set.
            Assert.Equal(user.GetHashCode(), new UserPrincipalInfo(null, null, "S-1-5-21-1", null).GetHashCode());
        }
    }
}

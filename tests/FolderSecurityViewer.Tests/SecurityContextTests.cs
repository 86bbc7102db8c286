using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Security;
using RENBEDOR.Security.Abstractions;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class SecurityContextTests
    {
        private static ISecurityContext Resolve() =>
            new ServiceCollection().UseSecurityContextServices().BuildServiceProvider().GetRequiredService<ISecurityContext>();

        [Fact]
        public async Task RunAsync_RunsTheCallback()
        {
            var ran = false;

            await Resolve().RunAsync(state =>
            {
                ran = true;
                return Task.CompletedTask;
            });

            Assert.True(ran);
        }

        [Fact]
        public async Task RunAsync_NullCallbackThrows()
        {
            await Assert.ThrowsAsync<ArgumentNullException>(() => Resolve().RunAsync(null));
        }
    }
}

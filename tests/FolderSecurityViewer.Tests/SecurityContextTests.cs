/*
 * Checks RunAsync of a security context from a fresh container: it waits for the callback's task,
 * passes on the callback's exception and rejects a null callback.
 */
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

            // ran is set only after a 300 ms delay, so the assertion passes only if RunAsync
            // completes after the callback's task does.
            await Resolve().RunAsync(async state =>
            {
                await Task.Delay(300);
                ran = true;
            });

            Assert.True(ran);
        }

        [Fact]
        public async Task RunAsync_CallbackThrowingAfterAnAwait_Throws()
        {
            // The exception comes after an await, so it travels in the callback's task and still
            // reaches the caller with its own type.
            await Assert.ThrowsAsync<InvalidOperationException>(() => Resolve().RunAsync(async state =>
            {
                await Task.Delay(50);
                throw new InvalidOperationException();
            }));
        }

        [Fact]
        public async Task RunAsync_NullCallbackThrows()
        {
            await Assert.ThrowsAsync<ArgumentNullException>(() => Resolve().RunAsync(null));
        }
    }
}

using RENBEDOR.Security.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEDOR.Security
{
    internal sealed class SecurityContext : ISecurityContext
    {
        /// <summary>
        /// A null callback is rejected before any work is queued on the thread pool.
        /// </summary>
        public async Task RunAsync(Func<object, Task> securityContextCallback)
        {
            var funcDelegate = securityContextCallback ??
                throw new ArgumentNullException(nameof(securityContextCallback));

            await Task.Run(() =>
            {
                var securityContext = System.Security.SecurityContext.Capture();

                // The async lambda becomes an async void callback, so Run returns at its first
                // incomplete await and RunAsync does not wait for it to finish.
                System.Security.SecurityContext.Run(securityContext, new ContextCallback(async (state) =>
                {
                    await funcDelegate(state);
                }), default);
            });
        }
    }
}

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

                // Run returns once the callback has started; the task it gives is kept and awaited,
                // so RunAsync completes after the callback and carries its exception.
                Task callbackTask = null;
                System.Security.SecurityContext.Run(securityContext, new ContextCallback((state) =>
                {
                    callbackTask = funcDelegate(state);
                }), default);
                return callbackTask;
            });
        }
    }
}

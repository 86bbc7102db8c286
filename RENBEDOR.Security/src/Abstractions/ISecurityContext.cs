/*
 * Declares one asynchronous operation that runs a caller-supplied callback, passing it an untyped
 * object.
 */
using System;
using System.Threading.Tasks;

namespace RENBEDOR.Security.Abstractions
{
    public interface ISecurityContext
    {
        /// <summary>
        /// The callback receives a plain object, so callers must cast it.
        /// </summary>
        Task RunAsync(Func<object, Task> securityContextCallback);
    }
}

/*
 * Registers SecurityContext as the ISecurityContext service when the module is loaded, throwing on
 * a null collection before anything is added.
 */
using RENBEDOR.Extensions.DependencyInjection;
using RENBEDOR.Security.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBEDOR.Security
{
    internal class SecurityModule : IModule
    {
        public void Load(ServiceCollection services)
        {
            if (services is null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            // As a singleton, every resolution shares one instance; SecurityContext keeps no
            // fields, so concurrent RunAsync calls share no state.
            services.AddSingleton<ISecurityContext, SecurityContext>();
        }
    }
}

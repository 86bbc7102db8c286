/*
 * Public entry point that hands SecurityModule to AddModule, so the ISecurityContext registration
 * stays behind an internal module.
 */
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBEDOR.Security
{
    public static class ServiceCollectionExtensions
    {
        public static ServiceCollection UseSecurityContextServices(this ServiceCollection services)
        {
            if (services is null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            services.AddModule<SecurityModule>();

            // Returning the same collection lets further registrations be chained onto this call.
            return services;
        }
    }
}

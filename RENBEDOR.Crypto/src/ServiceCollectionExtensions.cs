using Microsoft.Extensions.DependencyInjection;
using PostSharp.Patterns.Diagnostics;
using System;

namespace RENBEDOR.Crypto
{
    public static class ServiceCollectionExtensions
    {
        [Log]
        public static ServiceCollection UseSecurityServices(this ServiceCollection services)
        {
            // Extension methods can run on a null receiver, so this check throws
            // ArgumentNullException before the module is added.
            if (services == null) throw new ArgumentNullException(nameof(services));
            services.AddModule<CryptoModule>();
            // Returns the same collection so registration calls can be chained.
            return services;
        }
    }
}

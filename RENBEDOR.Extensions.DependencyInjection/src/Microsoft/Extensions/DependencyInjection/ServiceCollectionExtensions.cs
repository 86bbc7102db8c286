/*
 * AddModule creates a module through its parameterless constructor, lets it add its registrations
 * to the collection, and returns the same collection so calls can chain.
 */
using System;
using RENBEDOR.Extensions.DependencyInjection;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        public static ServiceCollection AddModule<T>(this ServiceCollection services)
            where T : IModule, new()
        {
            if (services == null)
                throw new ArgumentNullException("services");
            new T().Load(services);
            return services;
        }
    }
}

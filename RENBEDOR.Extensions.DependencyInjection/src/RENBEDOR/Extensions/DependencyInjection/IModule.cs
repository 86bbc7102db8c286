/*
 * Contract for a unit that adds its service registrations to a collection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace RENBEDOR.Extensions.DependencyInjection
{
    public interface IModule
    {
        void Load(ServiceCollection services);
    }
}

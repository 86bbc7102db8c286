using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Extensions.DependencyInjection;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// The services of this assembly that the view models take.
    /// </summary>
    internal sealed class ViewModelServicesModule : IModule
    {
        public void Load(ServiceCollection services)
        {
        }
    }
}

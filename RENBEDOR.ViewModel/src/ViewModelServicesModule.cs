using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Extensions.DependencyInjection;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// The services of this assembly that the view models take.
    /// </summary>
    internal sealed class ViewModelServicesModule : IModule
    {
        public void Load(ServiceCollection services)
        {
            services.AddTransient<ExportTableGenerator>();
            services.AddTransient<Csv>();
            services.AddTransient<Excel>();
            services.AddTransient<Html>();
        }
    }
}

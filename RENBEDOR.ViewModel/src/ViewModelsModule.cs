using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Extensions.DependencyInjection;
using RENBEDOR.ViewModel.AdBrowser;
using RENBEDOR.ViewModel.Home;
using RENBEDOR.ViewModel.Setting;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// The view models the container builds by type alone; those built with arguments go through
    /// the model builders.
    /// </summary>
    internal sealed class ViewModelsModule : IModule
    {
        public void Load(ServiceCollection services)
        {
            services.AddTransient<LicenseViewModel>();
            services.AddTransient<ADBrowserViewModel>();
            services.AddTransient<SplashViewModel>();
            services.AddTransient<TranslationRightsViewModel>();
        }
    }
}

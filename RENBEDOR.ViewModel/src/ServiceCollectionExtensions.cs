/*
 * Extension methods that add view-model modules or the license manager to a ServiceCollection,
 * each returning the same collection so calls can be chained.
 */
using System;

using Microsoft.Extensions.DependencyInjection;

using RENBEDOR.Security;
using RENBEDOR.ViewModel.Abstractions;

namespace RENBEDOR.ViewModel
{
    public static class ServiceCollectionExtensions
    {
        public static ServiceCollection UseViewModels(this ServiceCollection services)
        {
            // Throws before anything is registered, so a null collection leaves nothing
            // half-added.
            if (services == null) throw new ArgumentNullException(nameof(services));

            services.AddModule<ViewModelsModule>();
            services.AddModule<ViewModelServicesModule>();
            return services;
        }

        public static ServiceCollection UseApplicationServices(this ServiceCollection services)
        {
            if (services == null) throw new ArgumentNullException(nameof(services));

            // Singleton lifetime means one LicenseManager instance serves every ILicenseManager
            // request from the built provider.
            services.AddSingleton<ILicenseManager, LicenseManager>();
            return services;
        }
    }
}

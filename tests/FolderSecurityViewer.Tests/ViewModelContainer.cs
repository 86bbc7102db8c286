/*
 * Builds the service provider used across the tests and loads the licence before returning it, so
 * each resolved manager already has an edition.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.ViewModel;
using RENBEDOR.ViewModel.Abstractions;

namespace FolderSecurityViewer.Tests
{
    /// <summary>
    /// The container as the program builds it, with the test's own dialog service and licence
    /// builder.
    /// </summary>
    internal static class ViewModelContainer
    {
        public static IServiceProvider Build(IFolderSecurityViewerLicenseBuilder licenseBuilder, Action<ServiceCollection> configure = null)
        {
            var services = new ServiceCollection();
            services.AddLogging();
            services.UseViewModels().UseApplicationServices().UseModelBuilders();
            services.AddSingleton<IDialogService, RecordingDialogService>();
            services.AddSingleton(licenseBuilder);
            // The hook runs after all other registrations, so a service it adds is the one
            // resolved, as the domain browser test relies on.
            configure?.Invoke(services);
            var provider = services.BuildServiceProvider();
            // Loading here means tests see the edition of the builder's licence without calling
            // LoadLicense themselves.
            provider.GetRequiredService<ILicenseManager>().LoadLicense();
            return provider;
        }
    }

    internal sealed class RecordingDialogService : IDialogService
    {
        public List<string> Messages { get; } = new List<string>();

        public void ShowMessage(string message) => Messages.Add(message);
    }
}

/*
 * Starts the program. It registers the services in one container, shows the main window with the
 * splash model as its content, and loads the licence off the UI thread. When loading finishes, the
 * landing view replaces the splash.
 */
using System.Threading.Tasks;
using System.Windows;
using Licensing;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.AdServices.AbstractionLayer;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using RENBEDOR.Security;
using RENBEDOR.ViewModel;
using RENBEDOR.ViewModel.Abstractions;
using RENBEDOR.ViewModel.Home;

namespace FolderSecurityViewer
{
    /// <summary>
    /// Builds the container, shows the splash while the licence loads, then the landing view.
    /// </summary>
    public partial class App : Application
    {
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var services = new ServiceCollection();
            services.AddLogging();
            services.UseSecurityContextServices()
                    .UseViewModels()
                    .UseApplicationServices()
                    .UseModelBuilders();
            services.AddSingleton<IDialogService, DialogService>();
            services.AddSingleton<IFolderSecurityViewerLicenseBuilder, RefusingLicenseBuilder>();
            services.AddTransient<IActiveDirectoryAbstractionService, ActiveDirectoryAbstractionService>();
            var provider = services.BuildServiceProvider();

            // The window is shown before the licence loads so that the splash stays visible during
            // the wait.
            var window = new MainWindow { DataContext = provider.GetRequiredService<SplashViewModel>() };
            MainWindow = window;
            window.Show();

            // Task.Run keeps LoadLicense off the UI thread so the splash can still repaint. The
            // await then resumes on the UI thread, which ShowLanding needs because it changes the
            // window's content.
            await Task.Run(provider.GetRequiredService<ILicenseManager>().LoadLicense);
            window.ShowLanding();
        }
    }
}

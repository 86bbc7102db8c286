using System;
using System.DirectoryServices.ActiveDirectory;
using RENBEDOR.AdServices.Abstractions;
using RENBEDOR.AdServices.AbstractionLayer;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using RENBEDOR.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;

#nullable disable
namespace RENBEDOR.AdServices.AbstractionLayer
{
  /// <seealso cref="RENBEDOR.Extensions.DependencyInjection.IModule" />
  public class ActiveDirectoryAbstractionLayerModule : IModule
  {
    /// <param name="services">Collection of <see cref="T:Microsoft.Extensions.DependencyInjection.IServiceCollection" />.</param>
    public void Load(ServiceCollection services)
    {
      // Every call of this method registers the services again, so it should run only once per
      // collection; with a duplicate, a single resolve gets the last registration while an
      // enumerable resolve gets both.
      ServiceCollectionServiceExtensions.AddTransient<IActiveDirectoryAbstractionService, ActiveDirectoryAbstractionService>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.IAdAuthentication, AdAuthentication>((IServiceCollection) services);
      // Singletons live for the whole provider, so the singleton finder factory, state and caches
      // are shared by every caller and thread.
      ServiceCollectionServiceExtensions.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryFinderFactory, ActiveDirectoryFinderFactory>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<ActiveDirectory>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<ActiveDirectoryFactory>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupOperations, ActiveDirectoryGroupOperations>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.IActiveDirectoryUtility, ActiveDirectoryUtility>((IServiceCollection) services);
      // Only one state instance is registered, so every consumer that takes it reads and writes
      // the same shared state.
      ServiceCollectionServiceExtensions.AddSingleton<IActiveDirectoryState, ActiveDirectoryState>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryDomainsCache, ActiveDirectoryDomainsCache>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupsCache, ActiveDirectoryGroupsCache>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupInfoCache, ActiveDirectoryGroupInfoCache>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddSingleton<IPrincipalContextCache, PrincipalContextCache>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.ICurrentDomainCheckUtility, CurrentDomainCheckUtility>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.IDomainInformationService, DomainInformationService>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.IPrincipalContextFactory, PrincipalContextFactory>((IServiceCollection) services);
      ServiceCollectionServiceExtensions.AddTransient<RENBEDOR.AdServices.Abstractions.ISearcher, Searcher>((IServiceCollection) services);
      // The delegate is resolved once, but each call asks the provider again, so each call returns
      // a new transient searcher. The call returns null if the searcher registration above is
      // removed.
      ServiceCollectionServiceExtensions.AddTransient<Func<RENBEDOR.AdServices.Abstractions.ISearcher>>((IServiceCollection) services, (Func<IServiceProvider, Func<RENBEDOR.AdServices.Abstractions.ISearcher>>) (p => (Func<RENBEDOR.AdServices.Abstractions.ISearcher>) (() => ServiceProviderServiceExtensions.GetService<RENBEDOR.AdServices.Abstractions.ISearcher>(p))));
    }
  }
}

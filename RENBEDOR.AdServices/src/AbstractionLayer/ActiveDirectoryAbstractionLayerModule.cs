/*
 * Registers the Active Directory abstraction layer's services in a dependency-injection collection
 * through the IModule Load method, choosing for each type whether every resolve creates a new
 * instance or all consumers share one.
 */
using System;
using System.DirectoryServices.ActiveDirectory;
using RENBEDOR.AdServices.Abstractions;
using RENBEDOR.AdServices.AbstractionLayer;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using RENBEDOR.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEDOR.AdServices.AbstractionLayer
{
  /// <seealso cref="RENBEDOR.Extensions.DependencyInjection.IModule" />
  public class ActiveDirectoryAbstractionLayerModule : IModule
  {
    /// <param name="services">Collection of <see cref="T:Microsoft.Extensions.DependencyInjection.IServiceCollection" />.</param>
    public void Load(ServiceCollection services)
    {
      // Transient: every resolve builds a new instance, so these services keep no state of their
      // own between uses.
      services.AddTransient<IActiveDirectoryAbstractionService, ActiveDirectoryAbstractionService>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.IAdAuthentication, AdAuthentication>();
      services.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryFinderFactory, ActiveDirectoryFinderFactory>();
      // Registered by concrete type only, so consumers must ask for ActiveDirectory itself rather
      // than an interface.
      services.AddTransient<ActiveDirectory>();
      services.AddTransient<ActiveDirectoryFactory>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupOperations, ActiveDirectoryGroupOperations>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.IActiveDirectoryUtility, ActiveDirectoryUtility>();
      // The state object and the caches below are singletons, one instance per built provider, so
      // whatever they store is shared by every transient service that receives them.
      services.AddSingleton<IActiveDirectoryState, ActiveDirectoryState>();
      services.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryDomainsCache, ActiveDirectoryDomainsCache>();
      services.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupsCache, ActiveDirectoryGroupsCache>();
      services.AddSingleton<RENBEDOR.AdServices.Abstractions.IActiveDirectoryGroupInfoCache, ActiveDirectoryGroupInfoCache>();
      services.AddSingleton<IPrincipalContextCache, PrincipalContextCache>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.ICurrentDomainCheckUtility, CurrentDomainCheckUtility>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.IDomainInformationService, DomainInformationService>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.IPrincipalContextFactory, PrincipalContextFactory>();
      services.AddTransient<RENBEDOR.AdServices.Abstractions.ISearcher, Searcher>();
      // A factory delegate: each call asks the provider again and, because ISearcher is transient,
      // yields a new Searcher, so a longer-lived consumer can create searchers on demand.
      services.AddTransient<Func<RENBEDOR.AdServices.Abstractions.ISearcher>>(p => () => p.GetService<RENBEDOR.AdServices.Abstractions.ISearcher>());
    }
  }
}

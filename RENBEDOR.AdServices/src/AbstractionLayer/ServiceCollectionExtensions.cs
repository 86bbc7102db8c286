/*
 * Registers the Active Directory abstraction layer module on a ServiceCollection, rejecting null
 * and returning the same collection so calls can chain.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEDOR.AdServices.AbstractionLayer
{


	public static class ServiceCollectionExtensions
	{	
		public static ServiceCollection UseActiveDirectoryAbstractionLayer(this ServiceCollection services)
		{
			if (services == null)
				throw new ArgumentNullException(nameof(services));
			
			services.AddModule<ActiveDirectoryAbstractionLayerModule>();

			return services;

		}
	}
}

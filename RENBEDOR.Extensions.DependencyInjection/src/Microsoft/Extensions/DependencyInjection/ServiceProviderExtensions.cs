/*
 * Builds instances of types that need not be registered, by choosing a constructor through
 * reflection and filling its parameters from the service provider and from caller-supplied values.
 * The positional overloads put the caller's values in the trailing parameters and resolve the
 * rest, reporting failed resolutions through an optional callback. The ResolverOverride overload
 * matches entries by parameter name, then by type, before falling back to the provider. All paths
 * pick the public or internal constructor with the most parameters, and return null or default
 * when there is none.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// Typed wrapper over the positional overload; a null result, as when no usable constructor
        /// exists, becomes default(T).
        /// </summary>
        public static T GetRequiredService<T>(this IServiceProvider serviceProvider, Action<Type, string, System.Exception> debugLogAction, params object[] resolvedParameters)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            object result = serviceProvider.GetRequiredService(typeof(T), debugLogAction, resolvedParameters);
            if (result is T)
                return (T)result;
            else return default(T);
        }

        public static object GetRequiredService(this IServiceProvider serviceProvider, Type serviceType, Action<Type, string, System.Exception> resolveErrorCallback, params object[] resolvedParameters)
        {
            bool IsPublicOrInternalCtor(ConstructorInfo info)
            {
                return (info.IsPublic || info.IsAssembly) && !info.IsPrivate;
            }

            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            if (resolvedParameters == null)
                throw new ArgumentNullException("resolvedParameters");

            // Takes the constructor with the most parameters among public or internal ones, so
            // protected and private constructors are skipped; on a tie the one GetConstructors
            // lists first wins.
            ConstructorInfo constructorInfo = serviceType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderByDescending(info => info.GetParameters().Length)
                .FirstOrDefault(IsPublicOrInternalCtor);

            if (constructorInfo != null)
            {
                var parameters = constructorInfo.GetParameters();
                // Caller values fill the last slots: for a constructor (ILogger log, IRepo repo,
                // string name) and one value "x", argMemberCount is 2, so log and repo come from
                // the provider and name gets "x".
                int argMemberCount = parameters.Length - resolvedParameters.Length;
                object[] args = new object[parameters.Length];
                for (int i = 0; i < argMemberCount; i++)
                {
                    ParameterInfo param = parameters[i];
                    var paramType = param.ParameterType;
                    try
                    {
                        args[i] = serviceProvider.GetRequiredService(paramType);
                    }
                    catch (Exception ex)
                    {
                        // With a callback the failure is reported and the slot stays null, so
                        // construction still goes ahead; without one the exception propagates to
                        // the caller.
                        if (resolveErrorCallback != null)
                            resolveErrorCallback(paramType, param.Name, ex);

                        if (resolveErrorCallback == null)
                            throw;
                    }
                }

                for (int i = 0; i < resolvedParameters.Length; i++)
                    args[i + argMemberCount] = resolvedParameters[i];

                return constructorInfo.Invoke(args);
            }

            return null;
        }

        public static T GetRequiredService<T>(this IServiceProvider serviceProvider, ResolverOverride[] resolvedParameters)
        {
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            if (resolvedParameters == null)
                throw new ArgumentNullException("resolvedParameters");

            // Entries with a blank name are left out of the name lookup and those without a
            // service type out of the type lookup; a repeated name or type makes ToDictionary
            // throw.
            var namedOverrides = resolvedParameters.Where(x => !String.IsNullOrWhiteSpace(x.Name)).ToDictionary(x => x.Name, x => x.Instance);
            var typeOverrides = resolvedParameters.Where(x => x.ServiceType != null).ToDictionary(x => x.ServiceType, x => x.Instance);

            bool IsPublicOrInternalCtor(ConstructorInfo info)
            {
                return (info.IsPublic || info.IsAssembly) && !info.IsPrivate;
            }

            ConstructorInfo constructorInfo = typeof(T).GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderByDescending(info => info.GetParameters().Length)
                .FirstOrDefault(IsPublicOrInternalCtor);
            if (constructorInfo != null)
            {
                var parameters = constructorInfo.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo param = parameters[i];

                    // A name match wins over a type match, and the provider is asked only when
                    // neither applies, so an unregistered parameter type with no override makes it
                    // throw.
                    if (namedOverrides.TryGetValue(param.Name, out var argInstance))
                        args[i] = argInstance;
                    else if (typeOverrides.TryGetValue(param.ParameterType, out argInstance))
                        args[i] = argInstance;
                    else
                    {
                        args[i] = serviceProvider.GetRequiredService(param.ParameterType);
                    }
                }

                object result = constructorInfo.Invoke(args);
                if (result is T)
                    return (T)result;
                else
                    return default(T);
            }

            // T has no public or internal instance constructor.
            return default(T);
        }
    }
}

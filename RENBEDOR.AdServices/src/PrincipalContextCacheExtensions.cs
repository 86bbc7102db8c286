namespace RENBEDOR.AdServices
{
    using RENBEDOR.AdServices.Cache;
    using System;
    using System.DirectoryServices.AccountManagement;


    /// <summary>
    /// Adds helper methods to the IPrincipalContextCache interface.
    /// </summary>
    public static class PrincipalContextCacheExtensions
    {
        /// <summary>
        /// Tries to get the specified PrincipalContext from cache using the specified key. If no
        /// entry is found addIfMissing is invoked and the context it returns is added to the
        /// cache using the specified key.
        /// </summary>
        /// <param name="contextKey">
        /// The key used to reference the context information for the cache entry. Should be a
        /// "canonical" name for the domain or the a flat name (NETBIOS name) of the domain.
        /// </param>
        /// <param name="addIfMissing">
        /// If the entry is not found in the cache this method is called to get the context
        /// information to be added to the cache.
        /// </param>
        public static bool TryGetContext(this IPrincipalContextCache cache, string contextKey, out PrincipalContextInfo context, Func<PrincipalContextInfo> addIfMissing)
        {
            // Arguments are checked before any cache lookup, so an invalid call never reaches the
            // cache or the factory.
            if (cache == null)
                throw new ArgumentNullException(nameof(cache));

            if (addIfMissing == null)
                throw new ArgumentNullException(nameof(addIfMissing));

            if (String.IsNullOrWhiteSpace(contextKey))
                throw new ArgumentException("Domain name must be not be null, empty or whitespace", nameof(contextKey));

            // The factory runs only on a cache miss; a null result is not stored, so a later call
            // invokes the factory again instead of caching the failure.
            if (!cache.TryGetContext(contextKey, out context) && (context = addIfMissing()) != null)
            {
                cache.AddContext(contextKey, context);
            }

            // True whenever a context is available, whether it came from the cache or from the
            // factory; false only when both yielded null.
            return context != null;
        }
    }
}

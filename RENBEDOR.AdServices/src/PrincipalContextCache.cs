/*
 * An in-memory map from a key, such as a domain name, to its PrincipalContextInfo, which several
 * threads can read and write at the same time.
 */
using System;
using System.Collections.Concurrent;
using RENBEDOR.AdServices.Cache;

namespace RENBEDOR.AdServices
{
    /// <summary>
    /// Thread-safe cache; keys ignore case, as domain names do.
    /// </summary>
    public class PrincipalContextCache : IPrincipalContextCache
    {
        private readonly ConcurrentDictionary<string, PrincipalContextInfo> contexts =
            new ConcurrentDictionary<string, PrincipalContextInfo>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// ConcurrentDictionary throws ArgumentNullException for a null key.
        /// </summary>
        public bool TryGetContext(string key, out PrincipalContextInfo context) => contexts.TryGetValue(key, out context);

        /// <summary>
        /// Assignment overwrites an existing entry, so adding "DOMAIN" and then "domain" leaves one
        /// entry holding the later context.
        /// </summary>
        public void AddContext(string key, PrincipalContextInfo context) => contexts[key] = context;
    }
}

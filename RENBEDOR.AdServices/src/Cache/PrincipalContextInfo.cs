/*
 * Holds the three values that identify a principal context. It is built either directly or from a
 * live context through CreateFrom, and PrincipalContextCache stores it by key.
 */
using System;
using System.DirectoryServices.AccountManagement;

namespace RENBEDOR.AdServices.Cache
{
    /// <summary>
    /// The values that identify a PrincipalContext, copied so that no live context is kept.
    /// </summary>
    public class PrincipalContextInfo
    {
        public PrincipalContextInfo(ContextType contextType, string name, string container)
        {
            ContextType = contextType;
            Name = name;
            Container = container;
        }

        public ContextType ContextType { get; }

        public string Name { get; }

        public string Container { get; }

        public static PrincipalContextInfo CreateFrom(PrincipalContext context)
        {
            // A null context fails at once with ArgumentNullException instead of failing later on
            // a member read.
            if (context is null)
                throw new ArgumentNullException(nameof(context));
            return new PrincipalContextInfo(context.ContextType, context.Name, context.Container);
        }
    }
}

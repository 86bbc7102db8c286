/*
 * Adapts a System.DirectoryServices Forest to the IForest abstraction, exposing its name and
 * wrapping each of its domains; disposing this wrapper disposes the held forest.
 */
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;

namespace RENBEDOR.AdServices.AbstractionLayer
{
    public class ForestWrapper : IForest, IDisposable
    {
        private readonly Forest forest;

        public ForestWrapper(Forest forest)
        {
            this.forest = forest;
        }

        public void Dispose()
        {
            forest?.Dispose();
        }

        public string Name
        {
            get
            {
                return forest.Name;
            }
        }


        public IEnumerable<IDomain> GetDomains()
        {
            foreach (var domain in forest.Domains)
            {
                // Wrappers are created lazily, one per enumeration step, and the cast is needed
                // because the domain collection enumerates as object.
                yield return new DomainWrapper((Domain)domain);
            }
        }

    }
}

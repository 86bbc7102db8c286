/*
 * A forest's name and the domains it contains, which ADBrowserViewModel lists by name.
 */
using System.Collections.Generic;

namespace RENBEDOR.AdServices.AbstractionLayer.Abstractions
{
    public interface IForest
    {
        string Name { get; }

        IEnumerable<IDomain> GetDomains();
    }
}

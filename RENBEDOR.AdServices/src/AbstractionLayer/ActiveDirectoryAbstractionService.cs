using System.DirectoryServices.ActiveDirectory;
using RENBEDOR.AdServices.AbstractionLayer;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;

namespace RENBEDOR.AdServices.AbstractionLayer
{
  /// <seealso cref="IActiveDirectoryAbstractionService" />
  public class ActiveDirectoryAbstractionService : IActiveDirectoryAbstractionService
  {
    /// <summary>
    /// Gets the current forest.
    /// </summary>
    /// <returns>The current forest.</returns>
    public IForest GetCurrentForest() => new ForestWrapper(Forest.GetCurrentForest());
  }
}

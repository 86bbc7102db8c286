using System;
using System.DirectoryServices.ActiveDirectory;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;

namespace RENBEDOR.AdServices.AbstractionLayer;

/// <seealso cref="IDomain" />
public class DomainWrapper(Domain domain) : IDomain, IDisposable
{
    /// <summary>
    /// The wrapper takes ownership of the domain. Disposing the wrapper disposes the domain, so the
    /// caller must not go on using the domain after that or dispose it separately.
    /// </summary>
    private readonly Domain domain = domain;

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name => this.domain.Name;

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose() => this.domain?.Dispose();
}

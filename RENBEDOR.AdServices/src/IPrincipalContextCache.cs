using RENBEDOR.AdServices.Cache;

namespace RENBEDOR.AdServices
{
    /// <summary>
    /// Keeps the context information of each domain by its name.
    /// </summary>
    public interface IPrincipalContextCache
    {
        bool TryGetContext(string key, out PrincipalContextInfo context);

        void AddContext(string key, PrincipalContextInfo context);
    }
}

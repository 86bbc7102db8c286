/*
 * Gives typed access to the LicenseManager_InvalidEmpty message, which is read by its property
 * name from a shared ResourceManager for the current UI culture.
 */
using System.Resources;

namespace RENBEDOR.Resources
{
    /// <summary>
    /// Typed access to ViewModelResource.resx.
    /// </summary>
    public static class ViewModelResource
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(ViewModelResource));

        public static string LicenseManager_InvalidEmpty => ResourceManager.GetString(nameof(LicenseManager_InvalidEmpty));
    }
}

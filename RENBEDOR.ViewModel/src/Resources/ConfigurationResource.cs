/*
 * Gives typed access to the RestartRequired string, which is read by its property name from a
 * shared ResourceManager for the current UI culture.
 */
using System.Resources;

namespace RENBEDOR.Resources
{
    /// <summary>
    /// Typed access to ConfigurationResource.resx.
    /// </summary>
    public static class ConfigurationResource
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(ConfigurationResource));

        public static string RestartRequired => ResourceManager.GetString(nameof(RestartRequired));
    }
}

/*
 * Gives typed access to the Translation string, which is looked up by its property name through
 * one shared ResourceManager for the current UI culture.
 */
using System.Resources;

namespace RENBEDOR.Resources
{
    /// <summary>
    /// Typed access to CommonResource.resx.
    /// </summary>
    public static class CommonResource
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(CommonResource));

        public static string Translation => ResourceManager.GetString(nameof(Translation));
    }
}

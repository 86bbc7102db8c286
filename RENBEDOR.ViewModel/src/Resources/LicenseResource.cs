/*
 * Gives typed access to licence captions and feature messages. Each one is read by its own
 * property name from a shared ResourceManager on every access, so it follows the current UI
 * culture.
 */
using System.Resources;

namespace RENBEDOR.Resources
{
    /// <summary>
    /// Typed access to LicenseResource.resx.
    /// </summary>
    public static class LicenseResource
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(LicenseResource));

        public static string TrialEditionCaption => ResourceManager.GetString(nameof(TrialEditionCaption));

        public static string EvaluationLicenseCaption => ResourceManager.GetString(nameof(EvaluationLicenseCaption));

        /// <summary>
        /// The plain and extended messages about a feature are two separate keys, read separately.
        /// </summary>
        public static string FeatureMessage => ResourceManager.GetString(nameof(FeatureMessage));

        public static string ExtendedFeatureMessage => ResourceManager.GetString(nameof(ExtendedFeatureMessage));
    }
}

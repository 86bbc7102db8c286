using System;

namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// Holds the licence in use and says which features its edition may use.
    /// </summary>
    public interface ILicenseManager
    {
        IFolderSecurityViewerLicenseWrapper License { get; }

        LicenseEdition LicenseEdition { get; }

        bool IsEvaluationCopy { get; }

        event EventHandler LicenseChanged;

        void LoadLicense();

        void ChangeLicense(string filePath);

        bool CanAccessFeature(LicenseFeature feature);

        string GetLicenseText(LicenseFeature feature);
    }
}

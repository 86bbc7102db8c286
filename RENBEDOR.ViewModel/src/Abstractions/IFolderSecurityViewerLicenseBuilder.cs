namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// Reads and checks the licence: the one installed, or a new licence file.
    /// </summary>
    public interface IFolderSecurityViewerLicenseBuilder
    {
        IFolderSecurityViewerLicenseWrapper Build();

        IFolderSecurityViewerLicenseWrapper ChangeLicense(string filePath);
    }
}

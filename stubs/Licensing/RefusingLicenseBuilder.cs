// Stand-in for the maker's licensing service, which issues and checks licence files and cannot be
// had. It always refuses: no licence is installed (Build returns null, so the Free edition holds)
// and no licence file is accepted (ChangeLicense throws).
using System;
using RENBEDOR.ViewModel.Abstractions;

namespace Licensing
{
    public sealed class RefusingLicenseBuilder : IFolderSecurityViewerLicenseBuilder
    {
        public IFolderSecurityViewerLicenseWrapper Build() => null;

        public IFolderSecurityViewerLicenseWrapper ChangeLicense(string filePath)
            => throw new InvalidOperationException("The licence service is not available; the licence was refused.");
    }
}

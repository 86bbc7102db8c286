/*
 * Checks how the licence manager turns a licence into an edition and what the rest of the program
 * sees of it. TestLicenseBuilder hands back Installed from Build and FromFile from ChangeLicense,
 * so a test can start with one licence and switch to another. The refusing builder leaves the free
 * edition.
 */
using System;
using Licensing;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel.Abstractions;
using RENBEDOR.ViewModel.Setting;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Country and Phone are null; the licence page text in the last test leaves them out,
        /// giving only the company, street and city lines, each followed by a newline.
        /// </summary>
        private sealed class Customer : ILicenseCustomer
        {
            public string Company => "Contoso";
            public string Street => "1 Main Street";
            public string City => "Springfield";
            public string Country => null;
            public string Phone => null;
        }

        private sealed class TestLicense : IFolderSecurityViewerLicenseWrapper
        {
            public bool? UserCheck => false;
            public ILicenseCustomer Customer { get; } = new Customer();
            public bool IsEvaluationCopy { get; set; }
            public string Edition { get; set; }
            public DateTime ExpirationDate { get; set; }
        }

        private sealed class TestLicenseBuilder : IFolderSecurityViewerLicenseBuilder
        {
            public IFolderSecurityViewerLicenseWrapper Installed { get; set; }
            public IFolderSecurityViewerLicenseWrapper FromFile { get; set; }

            /// <summary>
            /// Null unless Installed is set; the rebinding test leaves it unset and relies only on
            /// FromFile.
            /// </summary>
            public IFolderSecurityViewerLicenseWrapper Build() => Installed;

            public IFolderSecurityViewerLicenseWrapper ChangeLicense(string filePath) => FromFile;
        }

        [Fact]
        public void WithTheRefusingLicenceService_TheFreeEditionHolds()
        {
            // With the refusing builder the manager reports Free, denies Excel export, answers
            // ShareReport with the extended-feature message and refuses a licence change with
            // InvalidOperationException.
            var provider = ViewModelContainer.Build(new RefusingLicenseBuilder());
            var manager = provider.GetRequiredService<ILicenseManager>();

            Assert.Equal(LicenseEdition.Free, manager.LicenseEdition);
            Assert.False(manager.CanAccessFeature(LicenseFeature.ExportExcel));
            Assert.Equal(LicenseResource.ExtendedFeatureMessage, manager.GetLicenseText(LicenseFeature.ShareReport));
            Assert.Equal(LicenseResource.EvaluationLicenseCaption, provider.GetRequiredService<LicenseViewModel>().LicenseText);
            Assert.Throws<InvalidOperationException>(() => manager.ChangeLicense("licence.lic"));
        }

        /// <summary>
        /// Each row gives edition, evaluation flag, days to expiry and the expected edition: a live
        /// Company licence stays Company, an expired Company evaluation drops to Free, a live
        /// Standard evaluation stays Standard, an empty edition string counts as Trial and an
        /// expired Free stays Free.
        /// </summary>
        [Theory]
        [InlineData("Company", false, 1, LicenseEdition.Company)]
        [InlineData("Company", true, -1, LicenseEdition.Free)]
        [InlineData("Standard", true, 1, LicenseEdition.Standard)]
        [InlineData("", false, 1, LicenseEdition.Trial)]
        [InlineData("Free", false, -1, LicenseEdition.Free)]
        public void TheEditionFollowsTheLicenceAndItsExpiry(string edition, bool evaluation, int daysLeft, LicenseEdition expected)
        {
            // Expiry is relative to now, so a daysLeft of 1 is still valid and -1 has expired.
            var license = new TestLicense { Edition = edition, IsEvaluationCopy = evaluation, ExpirationDate = DateTime.Now.AddDays(daysLeft) };

            var manager = ViewModelContainer.Build(new TestLicenseBuilder { Installed = license }).GetRequiredService<ILicenseManager>();

            Assert.Equal(expected, manager.LicenseEdition);
        }

        [Fact]
        public void ChangeLicense_RejectsAnEmptyPath()
        {
            var manager = ViewModelContainer.Build(new RefusingLicenseBuilder()).GetRequiredService<ILicenseManager>();

            // An empty path is rejected with ArgumentException, not with the
            // InvalidOperationException that a non-empty path gets from the refusing builder.
            Assert.Throws<ArgumentException>(() => manager.ChangeLicense(""));
        }

        [Fact]
        public void ANewLicence_RebindsTheLicencePage()
        {
            var builder = new TestLicenseBuilder { FromFile = new TestLicense { Edition = "Company", ExpirationDate = DateTime.MaxValue } };
            var provider = ViewModelContainer.Build(builder);
            var page = provider.GetRequiredService<LicenseViewModel>();
            var manager = provider.GetRequiredService<ILicenseManager>();

            // The page was resolved before the change, and the test expects it to show the new
            // licence's customer afterwards.
            manager.ChangeLicense("company.lic");

            Assert.True(manager.CanAccessFeature(LicenseFeature.DatabaseStorage));
            Assert.Equal("Contoso" + Environment.NewLine + "1 Main Street" + Environment.NewLine + "Springfield" + Environment.NewLine, page.LicenseText);
        }
    }
}

/*
 * Works out the active product edition from a license object made by an injected builder, and
 * checks features against a fixed table of allowed editions. LoadLicense or ChangeLicense has to
 * run before anything else, because each one sets License first and then works out LicenseEdition
 * from it. CanAccessFeature then reads LicenseEdition. GetLicenseText reads only the table's
 * message key. ChangeLicense also raises LicenseChanged with a null sender once the new edition is
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEDOR.Configuration;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel.Abstractions;

namespace RENBEDOR.ViewModel {
    public partial class LicenseManager : ILicenseManager {
        internal const int ResultLimit = 50;
        /// <summary>
        /// Resource keys that GetLicenseText looks up in LicenseResource; each table row names one
        /// of these two.
        /// </summary>
        private const string FeatureMessageResource = "FeatureMessage";
        private const string ExtendedFeatureMessageResource = "ExtendedFeatureMessage";
        /// <summary>
        /// Each row gives one feature, the editions allowed to use it and its message key. The
        /// order of editions in a row does not matter, since lookups use Contains. Free appears in
        /// no row, so a Free edition can use none of these features. A feature with no row is
        /// denied by CanAccessFeature and makes GetLicenseText throw.
        /// </summary>
        internal static readonly IReadOnlyList<LicenseFeatureSet> Features = new List<LicenseFeatureSet>(15) {
            new LicenseFeatureSet(LicenseFeature.DatabaseStorage,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Trial }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.ExportExcel,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Trial, LicenseEdition.Standard }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.ExportCSV,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Trial, LicenseEdition.Standard }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.ShareReport,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.ReportSetting,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.CommandLine,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Trial }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.FullResultList,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, FeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.UserReport,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.SearchExclusionADGroup,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.ExcludeBuiltInGroups,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.FolderReportSetting,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.TranslationItems,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.Template,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource),
            new LicenseFeatureSet(LicenseFeature.PermissionDifferenceExportAll,
                new[] { LicenseEdition.Company, LicenseEdition.Enterprise, LicenseEdition.Standard, LicenseEdition.Trial }, ExtendedFeatureMessageResource)
        };

        private readonly IFolderSecurityViewerLicenseBuilder folderSecurityViewerLicenseBuilder;
        private LicenseEdition licenseEdition;
        private IFolderSecurityViewerLicenseWrapper license;

        public LicenseManager(IFolderSecurityViewerLicenseBuilder folderSecurityViewerLicenseBuilder) {
            this.folderSecurityViewerLicenseBuilder = folderSecurityViewerLicenseBuilder;
        }

        /// <summary>
        /// License must be assigned before DetectEdition runs, because DetectEdition reads it.
        /// Unlike ChangeLicense, this raises no LicenseChanged event.
        /// </summary>
        public void LoadLicense() {
            License = folderSecurityViewerLicenseBuilder.Build();
            LicenseEdition = DetectEdition();
        }

        public bool ShowSelectLicenseFile => true;

        /// <summary>
        /// Needs a loaded license, because License is read here without a null check.
        /// </summary>
        public bool CheckUsers => License.UserCheck.Value;

        public bool ValidLicense => true;

        public LicenseEdition LicenseEdition {
            get => licenseEdition;
            private set => licenseEdition = value;
        }

        /// <summary>
        /// Returns an empty string while no license or customer is set.
        /// </summary>
        public string CustomerCompany => License?.Customer?.Company ?? string.Empty;

        public bool IsEvaluationCopy => (License?.IsEvaluationCopy ?? false);

        public IFolderSecurityViewerLicenseWrapper License {
            get => license;
            private set => license = value;
        }

        public event EventHandler LicenseChanged;

        /// <summary>
        /// Blank, empty or null paths are rejected before the builder is called.
        /// </summary>
        public void ChangeLicense(string filePath) {
            if (string.IsNullOrWhiteSpace(filePath)) {
                throw new ArgumentException(ViewModelResource.LicenseManager_InvalidEmpty,
                    nameof(filePath));
            }
            License = folderSecurityViewerLicenseBuilder.ChangeLicense(filePath);
            LicenseEdition = DetectEdition();
            // Raised only after License and LicenseEdition are both updated, so handlers see the
            // new edition.
            LicenseChanged?.Invoke(null, new EventArgs());
        }

        public bool CanAccessFeature(LicenseFeature feature) {
            // For example, Standard asking for ShareReport gets false, because that row lists only
            // Company, Enterprise and Trial.
            return Features.Any(m => m.Feature == feature && m.Editions.Contains(LicenseEdition));
        }

        public string GetLicenseText(LicenseFeature feature) {
            // First throws InvalidOperationException when the feature has no row in Features.
            var messageResource = Features.Where(m => m.Feature == feature).Select(m => m.MessageResource).First();
            // ResourceManager resolves the key for the current UI culture and returns null if the
            // key is missing.
            return RENBEDOR.Resources.LicenseResource.ResourceManager.GetString(messageResource);
        }

        /// <summary>
        /// The result stays Free when License is null or its Edition string matches no case.
        /// Matching is case-sensitive, so "company" also gives Free. An empty or "Free" edition
        /// becomes Trial while the expiration date is still ahead. A named edition is granted to a
        /// non-evaluation license whatever its date, but an evaluation copy gets it only until it
        /// expires. For example, an evaluation copy with Edition "Standard" that expired yesterday
        /// gives false for canTry and false for !IsEvaluationCopy, so the result is Free.
        /// </summary>
        private LicenseEdition DetectEdition() {
            LicenseEdition edition = LicenseEdition.Free;
            // The && means CanTry, which reads License, is reached only for evaluation copies.
            // IsEvaluationCopy is false when License is null, so a null license never gets that
            // far.
            var canTry = IsEvaluationCopy && CanTry();
            if (License != null) {
                switch (License.Edition) {
                    case "":
                    case "Free":
                        edition = CanTry() ? LicenseEdition.Trial : LicenseEdition.Free;
                        break;
                    case "Company":
                        edition = canTry || !IsEvaluationCopy ? LicenseEdition.Company : LicenseEdition.Free;
                        break;
                    case "Enterprise":
                        edition = canTry || !IsEvaluationCopy ? LicenseEdition.Enterprise : LicenseEdition.Free;
                        break;
                    case "Standard":
                        edition = canTry || !IsEvaluationCopy ? LicenseEdition.Standard : LicenseEdition.Free;
                        break;
                }
            }
            return edition;
        }

        private bool CanTry() {
            // Compares with local time and needs a date strictly after now.
            return License.ExpirationDate > DateTime.Now;
        }

        internal partial class LicenseFeatureSet {
            private readonly LicenseFeature feature;
            private readonly LicenseEdition[] editions;
            private readonly string messageResource;

            public LicenseFeatureSet(LicenseFeature feature, LicenseEdition[] editions, string messageResource) {
                this.feature = feature;
                this.editions = editions;
                this.messageResource = messageResource;
            }

            public LicenseFeature Feature => feature;

            public LicenseEdition[] Editions => editions;

            public string MessageResource => messageResource;
        }
    }
}

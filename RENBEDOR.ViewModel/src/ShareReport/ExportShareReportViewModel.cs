/*
 * Sets up the base export view model for share reports, offering only Excel and HTML and sending
 * each export through the supplied shared server.
 */
using RENBEDOR.ViewModel.Abstractions;
using RENBEDOR.ViewModel.Exporter;
using System.Collections.Generic;

namespace RENBEDOR.ViewModel.ShareReport
{
    public class ExportShareReportViewModel : ExportViewModel
    {
        static readonly IEnumerable<ExportContentType> ShareExportTypes;

        static ExportShareReportViewModel()
        {
            ShareExportTypes = new[]
            {
                 ExportContentType.Excel, ExportContentType.HTML
            };
        }

        /// <summary>
        /// The lambda captures sharedServer, so the base class gets a callback that exports this
        /// server's report.
        /// </summary>
        public ExportShareReportViewModel(Csv csv, Excel excel, Html html, ILicenseManager licenseManager, SharedServerViewModel sharedServer)
            : base(csv, excel, html, licenseManager, exporter => exporter.ExportAsync(sharedServer))
        {
        }

        /// <summary>
        /// Every instance returns the same static two-item array, built once in the static
        /// constructor.
        /// </summary>
        public override IEnumerable<ExportContentType> ExportTypes => ShareExportTypes;
    }
}

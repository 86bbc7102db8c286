/*
 * Holds the export screen's choice of format, file name and folder, and hands the matching writer
 * to an export delegate supplied by the caller. The constructor takes one writer per format, the
 * licence check and that delegate. ExportCommand runs Export, which checks the licence again,
 * copies FileName and FolderPath onto the chosen writer and returns the delegate's task. Changing
 * SelectedExportType makes the command query its can-execute state again, because the licence
 * check depends on the format.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using RENBEDOR.ViewModel.Abstractions;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Exporter
{
    /// <summary>
    /// The export screen: the format, file name and folder, and the export it was opened for.
    /// A format the licence's edition does not include is not written.
    /// </summary>
    public class ExportViewModel : WorkspaceViewModel
    {
        private static readonly IEnumerable<ExportContentType> AllExportTypes = new[] { ExportContentType.Excel, ExportContentType.CSV, ExportContentType.HTML };

        private readonly Csv csv;
        private readonly Excel excel;
        private readonly Html html;
        private readonly ILicenseManager licenseManager;
        /// <summary>
        /// Receives the chosen writer and does the actual writing; the task it returns is what
        /// Export returns.
        /// </summary>
        private readonly Func<ExporterBase, Task> export;
        private readonly RelayCommand exportCommand;
        private ExportContentType selectedExportType;
        private string fileName;
        private string folderPath;

        public ExportViewModel(Csv csv, Excel excel, Html html, ILicenseManager licenseManager, Func<ExporterBase, Task> export)
        {
            this.csv = csv;
            this.excel = excel;
            this.html = html;
            this.licenseManager = licenseManager;
            this.export = export;
            // The can-execute check is CanExport, so the command is disabled for a format the
            // licence does not cover.
            exportCommand = new RelayCommand(_ => Export(), _ => CanExport());
        }

        /// <summary>
        /// The formats offered.
        /// </summary>
        public virtual IEnumerable<ExportContentType> ExportTypes => AllExportTypes;

        public ExportContentType SelectedExportType
        {
            get => selectedExportType;
            set
            {
                // When Set returns true, the command is told to ask CanExport again, so the export
                // button follows the new format's licence.
                if (Set(ref selectedExportType, value))
                    exportCommand.RaiseCanExecuteChanged();
            }
        }

        public string FileName
        {
            get => fileName;
            set => Set(ref fileName, value);
        }

        public string FolderPath
        {
            get => folderPath;
            set => Set(ref folderPath, value);
        }

        public ICommand ExportCommand => exportCommand;

        /// <summary>
        /// Excel and CSV each need their own licence feature; any other format, HTML here, is
        /// allowed without a check.
        /// </summary>
        private bool CanExport()
            => SelectedExportType == ExportContentType.Excel ? licenseManager.CanAccessFeature(LicenseFeature.ExportExcel)
             : SelectedExportType == ExportContentType.CSV ? licenseManager.CanAccessFeature(LicenseFeature.ExportCSV)
             : true;

        private Task Export()
        {
            // Checked again so that a call that skips CanExecute still writes nothing for an
            // unlicensed format; the returned task has already completed.
            if (!CanExport())
                return Task.CompletedTask;

            // Any format other than Excel or CSV goes to the HTML writer; the cast gives both
            // branches of the conditional a common type.
            ExporterBase exporter = SelectedExportType == ExportContentType.Excel ? excel
                : SelectedExportType == ExportContentType.CSV ? (ExporterBase)csv
                : html;
            // The same writer instances serve every export from this screen, so the name and
            // folder are set on each call before the writer is handed over.
            exporter.FileName = FileName;
            exporter.FolderPath = FolderPath;
            return export(exporter);
        }
    }
}

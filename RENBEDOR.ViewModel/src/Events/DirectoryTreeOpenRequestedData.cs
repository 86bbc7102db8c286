/*
 * Payload that pairs a ReportType with a path string and exposes both through getter-only
 * properties over readonly fields.
 */
namespace RENBEDOR.ViewModel.Events
{
    internal class DirectoryTreeOpenRequestedData
    {
        private readonly ReportType reportType;
        private readonly string path;
        public ReportType ReportType => reportType;
        public string Path => path;
    }
}

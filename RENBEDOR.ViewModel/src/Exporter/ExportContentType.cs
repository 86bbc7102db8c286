/*
 * Three export formats; Excel is the default zero value.
 */
namespace RENBEDOR.ViewModel.Exporter
{
    public enum ExportContentType
    {
        Excel,
        CSV,
        HTML
    }
}

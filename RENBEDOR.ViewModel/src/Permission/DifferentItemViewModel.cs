using System.Data;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Permission
{
    /// <summary>
    /// A folder whose permissions differ; ExportItems is null when there is nothing to export.
    /// </summary>
    public class DifferentItemViewModel : ViewModelBase
    {
        public DifferentItemViewModel(string path, DataTable exportItems)
        {
            Path = path;
            ExportItems = exportItems;
        }

        public string Path { get; }

        public DataTable ExportItems { get; }
    }
}

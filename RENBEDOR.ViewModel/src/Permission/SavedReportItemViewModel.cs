using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Permission
{
    /// <summary>
    /// A saved permission report in a list.
    /// </summary>
    public class SavedReportItemViewModel : ViewModelBase
    {
    }
}

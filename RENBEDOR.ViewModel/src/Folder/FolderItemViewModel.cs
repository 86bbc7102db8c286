using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Folder
{
    /// <summary>
    /// A folder in a folder or owner report.
    /// </summary>
    public class FolderItemViewModel : ViewModelBase
    {
        public FolderItemViewModel(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }

        public string Name { get; }

        public string FullName { get; }
    }
}

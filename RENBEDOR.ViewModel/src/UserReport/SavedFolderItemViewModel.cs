using System.Collections.Generic;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.UserReport
{
    /// <summary>
    /// A folder of a saved user report with the user's permissions on it.
    /// </summary>
    public class SavedFolderItemViewModel : ViewModelBase
    {
        /// <summary>
        /// The columns shown for these rows: property name and header.
        /// </summary>
        public static readonly IReadOnlyList<KeyValuePair<string, string>> DisplayColumns = new[]
        {
            new KeyValuePair<string, string>(nameof(Name), ExportResource.FolderNameHeader),
            new KeyValuePair<string, string>(nameof(FullName), ExportResource.FolderPathHeader),
            new KeyValuePair<string, string>(nameof(Permissions), ExportResource.PermissionsHeader),
        };

        public SavedFolderItemViewModel(string name, string fullName, string permissions)
        {
            Name = name;
            FullName = fullName;
            Permissions = permissions;
        }

        public string Name { get; }

        public string FullName { get; }

        public string Permissions { get; }
    }
}

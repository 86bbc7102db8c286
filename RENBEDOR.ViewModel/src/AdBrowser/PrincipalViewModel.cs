/*
 * A directory user or group shown in a list. Its display name, distinguished name, account name
 * and type are fixed at construction. Only Selected can change, and it changes through the base
 * class's Set.
 */
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.AdBrowser
{
    /// <summary>
    /// A user or group read from the directory.
    /// </summary>
    public class PrincipalViewModel : ViewModelBase, IPrincipalViewModel
    {
        private bool selected;

        public PrincipalViewModel(string displayName, string distinguishedName, string samAccountName, string type)
        {
            DisplayName = displayName;
            DistinguishedName = distinguishedName;
            SAMAccountName = samAccountName;
            Type = type;
        }

        public string DistinguishedName { get; }

        public string SAMAccountName { get; }

        public string Type { get; }

        public bool Selected
        {
            get => selected;
            set => Set(ref selected, value);
        }
    }
}

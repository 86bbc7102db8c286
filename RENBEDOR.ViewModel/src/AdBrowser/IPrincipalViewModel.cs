namespace RENBEDOR.ViewModel.AdBrowser
{
    /// <summary>
    /// A user or group of the directory in a list.
    /// </summary>
    public interface IPrincipalViewModel
    {
        string DisplayName { get; }

        string DistinguishedName { get; }

        string SAMAccountName { get; }

        bool Selected { get; set; }

        string Type { get; }
    }
}

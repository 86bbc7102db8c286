namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// The kinds of report.
    /// </summary>
    public enum ReportType
    {
        Permission,
        Folder,
        Owner,
        User
    }
}

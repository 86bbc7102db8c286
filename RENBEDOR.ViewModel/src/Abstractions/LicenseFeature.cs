namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// The features that an edition may or may not use.
    /// </summary>
    public enum LicenseFeature
    {
        DatabaseStorage,
        ExportExcel,
        ExportCSV,
        ShareReport,
        ReportSetting,
        CommandLine,
        FullResultList,
        UserReport,
        SearchExclusionADGroup,
        ExcludeBuiltInGroups,
        FolderReportSetting,
        TranslationItems,
        Template,
        PermissionDifferenceExportAll
    }
}

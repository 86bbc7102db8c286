/*
 * Gives typed access to export captions and column headers. Each property looks up its own name in
 * one shared ResourceManager on every read, so the values follow the current UI culture. A key
 * that is not found gives null.
 */
using System.Resources;

namespace RENBEDOR.Resources
{
    /// <summary>
    /// Typed access to ExportResource.resx.
    /// </summary>
    public static class ExportResource
    {
        /// <summary>
        /// Created once; it finds the resources by this type's full name in its assembly.
        /// </summary>
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(ExportResource));

        /// <summary>
        /// The caption properties name report sections, from folder and owner reports through user,
        /// compare, saved and share reports to principal and group membership.
        /// </summary>
        public static string FolderReportCaption => ResourceManager.GetString(nameof(FolderReportCaption));

        public static string OwnerReportCaption => ResourceManager.GetString(nameof(OwnerReportCaption));

        public static string UserReportCaption => ResourceManager.GetString(nameof(UserReportCaption));

        public static string CompareUserReportCaption => ResourceManager.GetString(nameof(CompareUserReportCaption));

        public static string SavedUserReportCaption => ResourceManager.GetString(nameof(SavedUserReportCaption));

        public static string ShareReportCaption => ResourceManager.GetString(nameof(ShareReportCaption));

        public static string PrincipalMembershipCaption => ResourceManager.GetString(nameof(PrincipalMembershipCaption));

        public static string GroupMembershipCaption => ResourceManager.GetString(nameof(GroupMembershipCaption));

        /// <summary>
        /// The header properties give column titles; SavedFolderItemViewModel uses the folder name,
        /// folder path and permissions headers for its columns.
        /// </summary>
        public static string FolderNameHeader => ResourceManager.GetString(nameof(FolderNameHeader));

        public static string FolderPathHeader => ResourceManager.GetString(nameof(FolderPathHeader));

        public static string PermissionsHeader => ResourceManager.GetString(nameof(PermissionsHeader));

        public static string DisplayNameHeader => ResourceManager.GetString(nameof(DisplayNameHeader));

        public static string AccountNameHeader => ResourceManager.GetString(nameof(AccountNameHeader));

        public static string DistinguishedNameHeader => ResourceManager.GetString(nameof(DistinguishedNameHeader));

        public static string TypeHeader => ResourceManager.GetString(nameof(TypeHeader));

        /// <summary>
        /// These label the name and path columns of a server's shares.
        /// </summary>
        public static string ShareNameHeader => ResourceManager.GetString(nameof(ShareNameHeader));

        public static string SharePathHeader => ResourceManager.GetString(nameof(SharePathHeader));
    }
}

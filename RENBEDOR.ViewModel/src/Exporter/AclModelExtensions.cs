using RENBEDOR.FileSystem.Interop.Abstractions;

namespace RENBEDOR.ViewModel.Exporter
{
    internal static class AclModelExtensions
    {
        /// <summary>
        /// The fields of an access rule as the exports write it beside the report's table.
        /// </summary>
        public static string[] ExportFields(this IAclModel acl) => new[] { acl.AccountName, acl.TypeString, acl.RightsString, acl.InheritanceFlagsString };
    }
}

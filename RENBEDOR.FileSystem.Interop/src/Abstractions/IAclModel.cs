namespace RENBEDOR.FileSystem.Interop.Abstractions
{
    /// <summary>
    /// An access rule with readable text for display.
    /// </summary>
    public interface IAclModel : IAcl
    {
        string TypeString { get; }

        string InheritanceFlagsString { get; }

        string RightsString { get; }

        string AccountTypeString { get; }
    }
}

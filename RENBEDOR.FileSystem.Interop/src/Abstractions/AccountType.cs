namespace RENBEDOR.FileSystem.Interop.Abstractions
{
    /// <summary>
    /// The kind of account an access rule's identity is.
    /// </summary>
    public enum AccountType
    {
        /// <summary>Not resolved yet.</summary>
        Unresolved,
        User,
        Group,
        WellKnownGroup,
        Computer,
        Unknown
    }
}

namespace RENBEDOR.AdServices.Cache
{
    /// <summary>
    /// A principal read from the directory, kept without the live principal object.
    /// </summary>
    public class PrincipalInfo
    {
        public PrincipalInfo(PrincipalContextInfo context, string name, string sid, string distinguishedName)
        {
            Context = context;
            Name = name;
            Sid = sid;
            DistinguishedName = distinguishedName;
        }

        public PrincipalContextInfo Context { get; }

        public string Name { get; }

        public string Sid { get; }

        public string DistinguishedName { get; }
    }
}

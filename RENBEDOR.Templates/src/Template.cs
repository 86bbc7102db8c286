namespace RENBEDOR.Templates
{
    /// <summary>
    /// A saved report template: its name and the folder it reports on.
    /// </summary>
    public class Template
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }
}

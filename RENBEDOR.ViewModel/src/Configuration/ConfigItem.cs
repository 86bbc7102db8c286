namespace RENBEDOR.Configuration
{
    /// <summary>
    /// A named setting value with the text shown for it.
    /// </summary>
    public class ConfigItem
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}

namespace FolderSecurityViewer.Converters
{
    /// <summary>
    /// Provides a converter that converts a Boolean value to its inverse.
    /// </summary>
    public sealed class InverseBooleanConverter : BooleanConverter<bool>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="InverseBooleanConverter"/>. 
        /// </summary>
        public InverseBooleanConverter() : base(false, true) { }
    }
}

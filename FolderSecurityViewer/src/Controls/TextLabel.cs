namespace FolderSecurityViewer.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// Adds no members; shows an item's label as plain TextBlock text.
    /// </summary>
    public class TextLabel : TextBlock {
        /// <summary>
        /// Initializes a new instance of the TextLabel class.
        /// </summary>
        public TextLabel() {
        }
    }
}

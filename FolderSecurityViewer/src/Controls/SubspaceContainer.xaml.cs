namespace FolderSecurityViewer.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Logic for the <see cref="SubspaceContainer"/> class.
    /// </summary>
    public partial class SubspaceContainer : UserControl
    {
        /// <summary>
        /// The XAML-declared border named BorderContainer only exists after InitializeComponent
        /// runs, so keep that call first.
        /// </summary>
        public SubspaceContainer()
        {
            InitializeComponent();
        }
    }
}

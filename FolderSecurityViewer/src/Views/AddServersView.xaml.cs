namespace FolderSecurityViewer.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for AddServersView.xaml.
    /// </summary>
    public partial class AddServersView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddServersView"/> class.
        /// </summary>
        public AddServersView()
        {
            // Loads the XAML layout and wires named elements; without it the control shows nothing
            // and its named fields stay null.
            this.InitializeComponent();
        }
    }
}

using System.Windows.Controls;

namespace FolderSecurityViewer.Views.Template
{
    /// <summary>
    /// Interaction logic for TemplatesView.xaml
    /// </summary>
    public partial class TemplatesView : UserControl
    {
        /// <summary>
        /// Code-behind for the saved report templates list; layout comes from markup.
        /// </summary>
        public TemplatesView()
        {
            // Must run first so markup-defined elements exist before any use.
            InitializeComponent();
        }
    }
}

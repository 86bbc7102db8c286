namespace FolderSecurityViewer.Views.Home
{
    /// <summary>
    /// Interaction logic for ReportContainerView.xaml
    /// </summary>
    public partial class ReportContainerView
    {
        /// <summary>
        /// Layout comes from ReportContainerView.xaml, so this partial class holds no logic.
        /// </summary>
        public ReportContainerView()
        {
            // Must run first, since named elements from the markup exist only afterwards.
            InitializeComponent();
        }
    }
}

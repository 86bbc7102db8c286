using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace FolderSecurityViewer.Views.Home
{
    /// <summary>
    /// Interaction logic for LandingView.xaml
    /// </summary>
    public partial class LandingView : UserControl, IComponentConnector
    {
        /// <summary>
        /// Created from XAML; the parameterless constructor must remain because the XAML loader
        /// instantiates views through it.
        /// </summary>
        public LandingView()
        {
            // Loads and connects the XAML layout; named elements stay null until this call
            // completes.
            InitializeComponent();
        }
    }
}

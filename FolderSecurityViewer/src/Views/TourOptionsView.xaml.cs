/*
 * WPF user control code-behind whose constructor just builds the control's XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using PostSharp.Patterns.Diagnostics;

namespace FolderSecurityViewer.Views
{
    /// <summary>
    /// Interaction logic for TourOptionsView.xaml
    /// </summary>
    [Log]
    public partial class TourOptionsView : UserControl
    {
        public TourOptionsView()
        {
            // Loads the XAML markup; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}

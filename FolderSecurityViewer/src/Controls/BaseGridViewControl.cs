using System.Windows.Controls;

namespace FolderSecurityViewer.Controls
{
    /// <summary>
    /// Base of the report views that show their rows in a grid.
    /// </summary>
    public class BaseGridViewControl<TModel> : UserControl
        where TModel : class
    {
        /// <summary>
        /// The grid of the view.
        /// </summary>
        public DataGrid DataGrid { get; set; }

        public TModel ModelContext => DataContext as TModel;
    }
}

/*
 * Code-behind for a browser view that caches its ADBrowserViewModel data context and passes tree
 * selection and domain-list double-clicks to it. It sizes itself to the primary screen only when
 * hosted in a DialogWindow.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENBEDOR.ViewModel.AdBrowser;
using FolderSecurityViewer.Extensions;
using PostSharp.Patterns.Diagnostics;
using PrincipalViewModel = RENBEDOR.ViewModel.AdBrowser.PrincipalViewModel;

#endregion

namespace FolderSecurityViewer.Views
{
    public partial class ADBrowserView
    {
        /// <summary>
        /// Null whenever DataContext is not an ADBrowserViewModel, so the handlers check it first.
        /// </summary>
        private ADBrowserViewModel _dataContext;

        public ADBrowserView()
        {
            InitializeComponent();
            DataContextChanged += ADBrowserView_DataContextChanged;
            Loaded += ADBrowserView_Loaded;
        }

        private void ADBrowserView_Loaded(object sender, RoutedEventArgs e)
        {
            // For example, a 1920x1080 screen gives about 1129x635.
            if (this.VisualUpwardSearch<DialogWindow>() is not null)
            {
                Width = SystemParameters.PrimaryScreenWidth / 1.7;
                Height = SystemParameters.PrimaryScreenHeight / 1.7;
            }
        }

        private void ADBrowserView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _dataContext = DataContext as ADBrowserViewModel;
        }

        private void PrincipalsTree_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Right-clicking selects the item under the pointer, which also updates
            // SelectedPrincipal through the selection handler.
            var treeviewItem = (e.OriginalSource as DependencyObject).VisualUpwardSearch<TreeViewItem>();

            if (treeviewItem is not null) treeviewItem.IsSelected = true;
        }

        private void PrincipalsTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // New items that are not PrincipalViewModel set SelectedPrincipal to null.
            if (_dataContext is not null)
                _dataContext.SelectedPrincipal = e.NewValue as PrincipalViewModel;
        }

        private void DomainList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_dataContext is not null)
                _dataContext.DomainChangeCommand.Execute(null);
        }

        private void UserList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PrincipalName.Focus();
            // Puts the caret after the existing text, so typing appends to it.
            PrincipalName.CaretIndex = PrincipalName.Text.Length;
        }
    }
}

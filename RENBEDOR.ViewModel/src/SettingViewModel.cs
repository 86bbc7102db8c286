/*
 * Builds the settings workspace: a list of four child workspaces filled on the UI dispatcher, with
 * the configuration page then made the current item. Closing through the close command, or a
 * Closing event whose IsOK is false, calls UpdateFields on that configuration page.
 */
#region using based directives and namespaces

using RENBEDOR.ViewModel.Resources;
using RENBEDOR.ViewModel.Core;
using RENBEDOR;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using RENBEDOR.Configuration;
using System.Collections.ObjectModel;

#endregion using based directives and namespaces

namespace RENBEDOR.ViewModel
{
    public class SettingViewModel : WorkspaceViewModel
    {
        #region Fields
        private ICommand _closeCommand;
        /// <summary>
        /// Assigned only inside the delegate queued by the constructor, so it stays null until that
        /// delegate has run on the dispatcher; both close paths use it.
        /// </summary>
        private ConfigurationViewModel _cvm;

        #endregion Fields

        #region Constructors

        public SettingViewModel()
        {
            DisplayName = CommonResource.SettingsTitle;
            SettingItems = new ObservableCollection<WorkspaceViewModel>();

            // The new thread does nothing but queue the population delegate on Booter.Dispatcher,
            // so the items are created and added asynchronously on the dispatcher's thread rather
            // than during the constructor.
            new System.Threading.Thread(delegate()
            {
                Booter.Dispatcher.BeginInvoke(new System.Action(delegate()
                {
                    // Add available workspaces
                    _cvm = new ConfigurationViewModel(this);
                    SettingItems.Add(_cvm);
                    SettingItems.Add(new SettingLogViewModel());
                    SettingItems.Add(new AboutViewModel());
                    SettingItems.Add(new LicenseViewModel());

                    // Runs after the four Adds, because the configuration page must already be in
                    // the collection before it can become the view's current item.
                    OnSelectedItemChanged(_cvm);
                }), null);

            }).Start();

            this.Closing += new EventHandler<CloseCommandEventArgs>(delegate(object sender, CloseCommandEventArgs e)
            {
                if (!e.IsOK)
                {
                    _cvm.UpdateFields();
                }
            });

        }

        #endregion Constructors

        #region Properties

        public IList<WorkspaceViewModel> SettingItems { get; private set; }

        #region CloseCommand

        /// <summary>
        /// Lazily builds a single RelayCommand that first calls UpdateFields on the configuration
        /// page and then runs the base close command with the same parameter.
        /// </summary>
        public override ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(delegate(object param)
                    {
                        _cvm.UpdateFields();
                        base.CloseCommand.Execute(param);
                    });
                }
                return _closeCommand;
            }
        }

        #endregion CloseCommad

        #endregion Properties

        #region Methods

        private void OnSelectedItemChanged(WorkspaceViewModel item)
        {
            // The default view is shared by every binding to this collection, so moving its
            // current item changes what bound controls show as selected.
            var collectionView = CollectionViewSource.GetDefaultView(SettingItems);
            if (collectionView != null)
            {
                collectionView.MoveCurrentTo(item);
            }
        }

        #endregion Methods



    }
}

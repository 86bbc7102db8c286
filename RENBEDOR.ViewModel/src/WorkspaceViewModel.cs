using System;
using System.Windows.Input;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// A screen that can be closed; CancelCommand closes it without confirmation.
    /// </summary>
    public abstract class WorkspaceViewModel : ViewModelBase
    {
        private ICommand cancelCommand;

        public event EventHandler<CloseCommandEventArgs> Closing;

        public ICommand CancelCommand => cancelCommand ??= new RelayCommand(_ => Closing?.Invoke(this, new CloseCommandEventArgs(false)));
    }
}

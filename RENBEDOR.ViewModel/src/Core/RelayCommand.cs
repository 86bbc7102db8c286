/*
 * An ICommand that forwards Execute to an action and CanExecute to an optional predicate.
 */
using System;
using System.Windows.Input;

namespace RENBEDOR.ViewModel.Core
{
    /// <summary>
    /// A command over a delegate; without a predicate it can always run.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            // A null action is rejected here, so Execute never has to check for one.
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        /// <summary>
        /// Nothing raises this except RaiseCanExecuteChanged, so bound controls re-query CanExecute
        /// only after a caller invokes that method.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => execute(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

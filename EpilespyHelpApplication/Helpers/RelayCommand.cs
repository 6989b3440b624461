/*
 * ICommand that runs a parameterless action, with an optional predicate deciding whether it may
 * run. Controls query CanExecute; the owner must call RaiseCanExecuteChanged when the predicate's
 * inputs change, since nothing else raises the event.
 */
using System;
using System.Windows.Input;

namespace EpilespyHelpApplication.Helpers
{
    public class RelayCommand :
        ICommand
    {
        private readonly Action _execute = null;
        private readonly Func<bool> _canExecute = null;

        public event EventHandler CanExecuteChanged;

        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// A null action is rejected here, so Execute never needs its own check.
        /// </summary>
        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always execute. The parameter is ignored here and
            // in Execute.
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }
    }
}

/*
 * Wraps a Func<Task> as an ICommand that can always execute; Execute runs the function and awaits
 * it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace EpilespyHelpApplication.Helpers
{
    /// <summary>
    /// ICommand over an asynchronous action that ignores the command parameter.
    /// </summary>
    public class AsyncRelayCommand :
        ICommand
    {
        private readonly Func<Task> _execute = null;

        public event EventHandler CanExecuteChanged;

        public AsyncRelayCommand(Func<Task> execute)
        {
            // A null action is rejected at construction, so Execute never calls null.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Because this is async void, an exception from the awaited task cannot be caught by
        /// whoever called Execute; it is rethrown on the captured context instead.
        /// </summary>
        public async void Execute(object parameter)
        {
            await _execute();
        }
    }
}

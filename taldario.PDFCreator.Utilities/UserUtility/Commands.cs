using System;
using System.Windows.Input;

namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    /// A command that runs an action; it can always execute.
    /// </summary>
    public class Commands : ICommand
    {
        private readonly Action _execute;

        public Commands(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }

    /// <summary>
    /// A command that runs an action with the command parameter; it can always execute.
    /// </summary>
    public class Commands<T> : ICommand
    {
        private readonly Action<T> _execute;

        public Commands(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}

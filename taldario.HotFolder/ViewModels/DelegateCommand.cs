/*
 * Wraps two delegates as a WPF command: Execute runs the action, and CanExecute asks the optional
 * predicate, treating a missing predicate as always executable. RaiseCanExecuteChanged is the
 * single path that tells both command sources and property bindings to check again, because
 * IsExecutable is computed and never notifies by itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace taldario.HotFolder.ViewModels
{
    public class DelegateCommand : ICommand, INotifyPropertyChanged
    {
        private readonly Predicate<object> _canExecute;
        private readonly Action<object> _execute;

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Evaluated with a null parameter, so it matches CanExecute only for predicates that
        /// ignore their argument.
        /// </summary>
        public bool IsExecutable => CanExecute(null);

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof (IsExecutable));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Wraps delegates as WPF commands: Execute runs the stored action, and CanExecute runs the
 * optional predicate. CanExecuteChanged forwards to CommandManager.RequerySuggested, so bound
 * controls re-query whenever WPF suggests it. The generic form casts the object parameter to T.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace SRF.Command
{
    

    public class RelayCommand : ICommand
    {
        readonly Action<Object> execute;
        readonly Predicate<Object> canExecute;

        /// <summary>
        /// Handlers go straight to CommandManager.RequerySuggested, so the command never raises
        /// this event itself; WPF raises it when it re-evaluates input state.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public RelayCommand(Action<Object> execute)
            : this(execute, null) { }

        public RelayCommand(Action<Object> execute,
                            Predicate<Object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public void Execute(Object parameter)
        {
            execute(parameter);
        }

        [DebuggerStepThrough]
        public Boolean CanExecute(Object parameter)
        {
            // A null predicate leaves the command always enabled.
            return canExecute == null || canExecute(parameter);
        }
    }

    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Predicate<T> canExecute;

        #region Constructors
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }


        public RelayCommand(Action<T> execute)
            : this(execute, null) { }

        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }
        #endregion

        #region public members
        public void Execute(T parameter)
        {
            execute(parameter);
        }

        public Boolean CanExecute(T parameter)
        {
            return canExecute == null || canExecute(parameter);
        }
        #endregion

        #region private ICommand members
        void ICommand.Execute(object parameter)
        {
            // A parameter that is not a T throws InvalidCastException, and a null parameter with a
            // value-type T throws NullReferenceException.
            this.Execute((T)parameter);
        }
        bool ICommand.CanExecute(object parameter)
        {
            return this.CanExecute((T)parameter);
        }
        #endregion

    }
}

/*
 * Wraps a pair of delegates as a WPF ICommand: the first delegate decides CanExecute for a T1
 * parameter and the second runs Execute with a T2 parameter. The object-typed ICommand members
 * cast the parameter and forward to the typed overloads. Re-evaluation of CanExecute is driven by
 * the global CommandManager: subscribers are attached to RequerySuggested, and
 * RaiseCanExecuteChanged asks WPF to requery every command.
 */
using System;
using System.Windows.Input;

namespace FluentDemo.Commands
{
    public class SimpleCommand<T1, T2> : ICommand
    {
        #region Locals
        private Func<T1, bool> canExecuteMethod;
        private Action<T2> executeMethod;

        #endregion
        #region Constructor
        public SimpleCommand(Func<T1, bool> canExecuteMethod, Action<T2> executeMethod)
        {
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// With no predicate given, the command is always executable.
        /// </summary>
        public SimpleCommand(Action<T2> executeMethod)
        {
            this.executeMethod = executeMethod;
            //assume we don't want any pre-execute checks, so return true whenever we refer to this command
            this.canExecuteMethod = new Func<T1, bool>(x => true);
        }
        #endregion
        #region Generic Methods
        public bool CanExecute(T1 parameter)
        {
            // A null predicate, possible only through the two-argument constructor, counts as
            // executable.
            return this.canExecuteMethod == null ? true : this.canExecuteMethod(parameter);
        }

        public void Execute(T2 parameter)
        {
            if (this.executeMethod != null)
            {
                this.executeMethod(parameter);
            }
        }
        #endregion
        #region Explicit ICommand Implementation

        public bool CanExecute(object parameter)
        {
            // The cast throws InvalidCastException if WPF passes a parameter of another type, or
            // null when T1 is a value type.
            return this.CanExecute((T1)parameter);
        }

        public void Execute(object parameter)
        {
            this.Execute((T2)parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers are attached only when a predicate exists; otherwise nothing subscribes
                // to RequerySuggested.
                if (this.canExecuteMethod != null)
                {
                    CommandManager.RequerySuggested += value;
                }
            }

            remove
            {
                if (this.canExecuteMethod != null)
                {
                    CommandManager.RequerySuggested -= value;
                }
            }
        }

        /// <summary>
        /// This invalidates all commands listening to CommandManager, not only this one.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion
    }
}

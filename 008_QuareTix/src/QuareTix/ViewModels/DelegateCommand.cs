/*
 * Adapts plain delegates to ICommand. Execute calls the stored action, and CanExecute calls the
 * optional predicate, treating a missing one as always runnable. CanExecuteChanged fires only when
 * the owner calls RaiseCanExecuteChanged, so bound controls re-query CanExecute only then. The
 * non-generic class ignores the command parameter; the generic one casts it to T before passing it
 * on.
 */
using System;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// A command that runs the given method (the presenters hand their handlers to the views'
    /// view models as commands).
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate given (the one-argument constructor passes null), the command is
            // always enabled.
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            // The constructor stores execute without checking it, so it must be non-null by the
            // time the command runs.
            execute();
        }

        public void RaiseCanExecuteChanged()
        {
            // The null-conditional call raises nothing when no handler is attached.
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A command that runs the given method with the command's parameter.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // The cast throws InvalidCastException for a parameter of another type, and
            // NullReferenceException for a null parameter when T is a value type; Execute casts
            // the same way.
            return canExecute == null || canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

/*
 * Wraps a delegate as an ICommand so bindings can invoke it; Execute passes the binding parameter
 * straight to the stored action.
 */
using System;
using System.Windows.Input;

namespace RoosterNews
{
    public class BaseCommand : ICommand
    {
        Predicate<Object> _canExecute;
        Action<Object> _method;

        public BaseCommand(Action<Object> method) : this(method, null) { }

        public BaseCommand(Action<Object> method, Predicate<Object> canExecute)
        {
            _method = method;
            _canExecute = canExecute;
        }

        public bool CanExecute(Object parameter)
        {
            // Without a predicate, as with the one-argument constructor, the command is always
            // enabled.
            if (null == _canExecute)
            {
                return true;
            }
            return _canExecute(parameter);
        }

        public void Execute(Object parameter)
        {
            _method(parameter);
        }

        public event EventHandler CanExecuteChanged;
    }
}

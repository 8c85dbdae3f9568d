/*
 * Wraps a parameterless action and an optional predicate as an ICommand; when no predicate is
 * given, the command is always executable. CanExecuteChanged subscribers are stored as weak
 * references through CommandManagerHelper. They are also attached to
 * CommandManager.RequerySuggested unless automatic requery is disabled. RaiseCanExecuteChanged
 * calls the stored handlers directly. The ICommand members ignore their parameter and forward to
 * the parameterless methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace SoltaRia.GALRILOR.WPFRichTextBox.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Func<bool> _canExecuteMethod;
        private readonly Action _executeMethod;
        /// <summary>
        /// Filled lazily by CommandManagerHelper through the ref argument in the add accessor. It
        /// records every subscriber, whether or not automatic requery is on.
        /// </summary>
        private List<WeakReference> _canExecuteChangedHandlers;
        private bool _isAutomaticRequeryDisabled;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, null, false)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : this(executeMethod, canExecuteMethod, false)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, Boolean isAutomaticRequeryDisabled)
        {
            // Only the action is required; a null predicate is allowed and means the command can
            // always execute.
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
            _isAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
        }

        /// <summary>
        /// Changing this moves the stored handlers onto or off RequerySuggested, so handlers added
        /// before the change follow the new setting.
        /// </summary>
        public Boolean IsAutomaticRequeryDisabled
        {
            get
            {
                return _isAutomaticRequeryDisabled;
            }
            set
            {
                if (_isAutomaticRequeryDisabled != value)
                {
                    if (value)
                    {
                        CommandManagerHelper.RemoveHandlersFromRequerySuggested(_canExecuteChangedHandlers);
                    }
                    else
                    {
                        CommandManagerHelper.AddHandlersToRequerySuggested(_canExecuteChangedHandlers);
                    }
                    _isAutomaticRequeryDisabled = value;
                }
            }
        }

        public Boolean CanExecute()
        {
            return _canExecuteMethod == null || _canExecuteMethod();
        }

        public void Execute()
        {
            if (_executeMethod != null)
            {
                _executeMethod();
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (!_isAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested += value;
                }
                // Every handler is recorded here, even when requery is disabled. This is what lets
                // RaiseCanExecuteChanged reach it and lets a later toggle attach it to
                // RequerySuggested.
                CommandManagerHelper.AddWeakReferenceHandler(ref _canExecuteChangedHandlers, value, 2);
            }
            remove
            {
                if (!_isAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested -= value;
                }
                CommandManagerHelper.RemoveWeakReferenceHandler(_canExecuteChangedHandlers, value);
            }
        }

        Boolean ICommand.CanExecute(object parameter)
        {
            return CanExecute();
        }

        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        protected virtual void OnCanExecuteChanged()
        {
            CommandManagerHelper.CallWeakReferenceHandlers(_canExecuteChangedHandlers);
        }
    }
}

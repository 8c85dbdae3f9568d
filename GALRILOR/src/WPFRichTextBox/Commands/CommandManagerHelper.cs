using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace SoltaRia.GALRILOR.WPFRichTextBox.Commands
{
    /// <summary>
    /// Keeps the CanExecuteChanged handlers of DelegateCommand as weak references, so a command
    /// does not keep alive the controls that listen to it.
    /// </summary>
    internal static class CommandManagerHelper
    {
        /// <summary>
        /// Calls every live handler; references whose target was collected are dropped first.
        /// </summary>
        internal static void CallWeakReferenceHandlers(List<WeakReference> handlers)
        {
            if (handlers == null) return;
            // Copied before calling, so a handler that adds or removes handlers does not disturb the loop.
            List<EventHandler> callees = new List<EventHandler>(handlers.Count);
            for (int i = handlers.Count - 1; i >= 0; i--)
            {
                EventHandler handler = handlers[i].Target as EventHandler;
                if (handler == null) handlers.RemoveAt(i);
                else callees.Insert(0, handler);
            }
            foreach (EventHandler handler in callees)
            {
                handler(null, EventArgs.Empty);
            }
        }

        internal static void AddHandlersToRequerySuggested(List<WeakReference> handlers)
        {
            if (handlers == null) return;
            foreach (WeakReference reference in handlers)
            {
                EventHandler handler = reference.Target as EventHandler;
                if (handler != null) CommandManager.RequerySuggested += handler;
            }
        }

        internal static void RemoveHandlersFromRequerySuggested(List<WeakReference> handlers)
        {
            if (handlers == null) return;
            foreach (WeakReference reference in handlers)
            {
                EventHandler handler = reference.Target as EventHandler;
                if (handler != null) CommandManager.RequerySuggested -= handler;
            }
        }

        /// <summary>
        /// The list is created on the first handler, with room for defaultListSize entries.
        /// </summary>
        internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler, int defaultListSize)
        {
            if (handlers == null)
            {
                handlers = defaultListSize > 0 ? new List<WeakReference>(defaultListSize) : new List<WeakReference>();
            }
            handlers.Add(new WeakReference(handler));
        }

        /// <summary>
        /// Removes the handler and, on the way, every reference whose target was collected.
        /// </summary>
        internal static void RemoveWeakReferenceHandler(List<WeakReference> handlers, EventHandler handler)
        {
            if (handlers == null) return;
            for (int i = handlers.Count - 1; i >= 0; i--)
            {
                EventHandler existing = handlers[i].Target as EventHandler;
                if (existing == null || existing == handler) handlers.RemoveAt(i);
            }
        }
    }
}

using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Helpers for the visual tree and the dispatcher queue.
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// The first descendant of type T, depth first, or null.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T ?? FindVisualChild<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// The window that holds the element, or null.
        /// </summary>
        public static Window GetTopParent(DependencyObject element)
        {
            return Window.GetWindow(element);
        }

        /// <summary>
        /// Runs the dispatcher queue until every operation of the given priority or higher has run.
        /// </summary>
        public static void WaitForPriority(DispatcherPriority priority)
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(priority, new DispatcherOperationCallback(f =>
            {
                ((DispatcherFrame)f).Continue = false;
                return null;
            }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}

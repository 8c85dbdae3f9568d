using System.Windows;
using System.Windows.Data;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Pushes or pulls every binding of an element and of everything in its logical tree, so
    /// controls not shown yet (other tabs) are covered too.
    /// </summary>
    public static class UpdateBindingHelper
    {
        public static void UpdateAllSources(DependencyObject root)
        {
            Update(root, true);
        }

        public static void UpdateAllTargets(DependencyObject root)
        {
            Update(root, false);
        }

        private static void Update(DependencyObject element, bool toSource)
        {
            LocalValueEnumerator values = element.GetLocalValueEnumerator();
            while (values.MoveNext())
            {
                BindingExpressionBase expression = BindingOperations.GetBindingExpressionBase(element, values.Current.Property);
                if (expression == null) continue;
                if (toSource) expression.UpdateSource();
                else expression.UpdateTarget();
            }
            foreach (object child in LogicalTreeHelper.GetChildren(element))
            {
                DependencyObject dependencyChild = child as DependencyObject;
                if (dependencyChild != null) Update(dependencyChild, toSource);
            }
        }
    }
}

/*
 * Lazily yields the dependency properties on an element whose local value is a data binding,
 * walking its local-value enumerator.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace SoltaRia.GALRILOR
{
    public static class DependencyObjectExtensions
    {
        public static System.Collections.IEnumerable EnumerateDependencyProperties(this DependencyObject element)
        {
            LocalValueEnumerator lve = element.GetLocalValueEnumerator();
            while (lve.MoveNext())
            {
                LocalValueEntry entry = lve.Current;
                // Properties holding plain local values are skipped; only bound ones are yielded.
                if (BindingOperations.IsDataBound(element, entry.Property))
                {
                    yield return entry.Property;
                }
            }
        }
    }
}

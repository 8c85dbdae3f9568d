using System.Data;
using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    public static class TreeViewHelper
    {
        /// <summary>
        /// Selects the item that shows the data object and brings it into view, expanding the
        /// branches on the way; branches that don't hold it are collapsed again. A DataRowView
        /// matches any view of the same row.
        /// </summary>
        public static bool SelectItem(TreeView treeView, object item)
        {
            return SelectItem((ItemsControl)treeView, item);
        }

        private static bool SelectItem(ItemsControl parent, object item)
        {
            foreach (object child in parent.Items)
            {
                TreeViewItem container = parent.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;
                if (container == null) continue;
                if (IsSame(child, item))
                {
                    container.IsSelected = true;
                    container.BringIntoView();
                    return true;
                }
                if (container.Items.Count == 0) continue;
                bool wasExpanded = container.IsExpanded;
                container.IsExpanded = true;
                container.UpdateLayout();
                if (SelectItem(container, item)) return true;
                container.IsExpanded = wasExpanded;
            }
            return false;
        }

        private static bool IsSame(object a, object b)
        {
            DataRowView rowA = a as DataRowView, rowB = b as DataRowView;
            return Equals(a, b) || (rowA != null && rowB != null && rowA.Row == rowB.Row);
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Utilities
{
    public static class TreeViewItemExtensions
    {
        /// <summary>
        /// Number of TreeViewItems above the item in the visual tree: 0 for a root item, 1 for its
        /// children and so on. The walk stops at the owning TreeView.
        /// </summary>
        public static int GetDepth(this TreeViewItem item)
        {
            int depth = 0;
            DependencyObject parent = VisualTreeHelper.GetParent(item);
            while (parent != null && !(parent is TreeView))
            {
                if (parent is TreeViewItem)
                    depth++;
                parent = VisualTreeHelper.GetParent(parent);
            }
            return depth;
        }
    }
}

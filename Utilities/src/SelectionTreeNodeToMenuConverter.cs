/*
 * Turns a tree of selection nodes into a WPF context menu, where each top-level node becomes a
 * menu item. Branches recurse into submenus. Leaf values are stored in the item's Tag and passed
 * to clickEvent when the item is clicked. Any other node type throws InvalidOperationException
 * while the menu is being built.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Utilities
{
    public static class SelectionTreeNodeToMenuConverter<T>
    {       
        public static ContextMenu Menuize(IEnumerable<SelectionTreeNode<T>> nodes, Action<T> clickEvent)
        {
            ContextMenu menu = new ContextMenu();
            foreach(SelectionTreeNode<T> node in nodes)
            {
                menu.Items.Add(NodeToMenuItem(node, clickEvent));
            }

            return menu;
        }

        private static MenuItem NodeToMenuItem(SelectionTreeNode<T> node, Action<T> clickEvent)
        {
            MenuItem ret = new MenuItem();
            ret.Header = node.Label;
            if (node is SelectionTreeBranch<T>)
            {
                (node as SelectionTreeBranch<T>).Children.ForEach(
                    (SelectionTreeNode<T> child) =>
                    {
                        ret.Items.Add(NodeToMenuItem(child, clickEvent));
                    }
                );
            }
            else if (node is SelectionTreeValue<T>)
            {
                ret.Tag = (node as SelectionTreeValue<T>).Value;
                ret.Click += 
                    ((object sender, RoutedEventArgs e) =>
                    {
                        // The value is read back from the clicked item's Tag rather than captured
                        // in the handler, and is cast to T.
                        clickEvent((T)(sender as MenuItem).Tag);
                    });
            }
            else
            {
                throw new InvalidOperationException("Unknown node type " + node.GetType().ToString());
            }

            return ret;
        }
    }
}

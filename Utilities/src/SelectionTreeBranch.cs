using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// A node that only groups other nodes, e.g. a submenu.
    /// </summary>
    public class SelectionTreeBranch<T> : SelectionTreeNode<T>
    {
        public List<SelectionTreeNode<T>> Children { get; private set; }

        public SelectionTreeBranch(string label)
            : base(label)
        {
            Children = new List<SelectionTreeNode<T>>();
        }

        public SelectionTreeBranch(string label, IEnumerable<SelectionTreeNode<T>> children)
            : base(label)
        {
            Children = new List<SelectionTreeNode<T>>(children);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// TreeView in which several nodes can be selected: a click selects one node, a Ctrl-click
    /// adds or removes a node. Selected nodes are drawn with a highlight background; their
    /// ForeColor is left to the caller.
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        private static readonly Color SelectedBackColor = Color.LightSteelBlue;
        private readonly List<TreeNode> selectedNodes = new List<TreeNode>();

        public MultiSelectTreeView()
        {
            HideSelection = false;
        }

        /// <summary>
        /// The selected nodes in the order they were selected.
        /// </summary>
        public List<TreeNode> GetSelectedNodes()
        {
            // Nodes removed from the tree since they were selected are dropped.
            selectedNodes.RemoveAll(n => n.TreeView != this);
            return new List<TreeNode>(selectedNodes);
        }

        public bool IsSelected(TreeNode node)
        {
            return selectedNodes.Contains(node);
        }

        public void SetSelected(TreeNode node, bool selected)
        {
            if (selected)
            {
                if (!selectedNodes.Contains(node))
                {
                    selectedNodes.Add(node);
                    node.BackColor = SelectedBackColor;
                }
            }
            else if (selectedNodes.Remove(node))
            {
                node.BackColor = Color.Empty;
            }
        }

        public void ClearSelection()
        {
            foreach (TreeNode node in selectedNodes)
                node.BackColor = Color.Empty;
            selectedNodes.Clear();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Node != null && e.Action != TreeViewAction.Unknown)
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    SetSelected(e.Node, !IsSelected(e.Node));
                }
                else
                {
                    ClearSelection();
                    SetSelected(e.Node, true);
                }
            }
            base.OnAfterSelect(e);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // A click on the node that is already the TreeView's selected node raises no
            // AfterSelect, so Ctrl-clicking it again is handled here.
            if (e.Button == MouseButtons.Left && e.Node == SelectedNode && (ModifierKeys & Keys.Control) != 0)
            {
                SetSelected(e.Node, !IsSelected(e.Node));
                base.OnAfterSelect(new TreeViewEventArgs(e.Node, TreeViewAction.ByMouse));
            }
            base.OnNodeMouseClick(e);
        }
    }
}

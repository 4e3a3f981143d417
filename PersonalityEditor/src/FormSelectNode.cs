/*
 * Shows the profile's nodes as a tree and lets the user pick a field, returning that field's path
 * through Value. The constructor copies the PersTree into the view through recursive AddNodes
 * calls, with each PersNode stored in its tree node's Tag. Setting Value looks up a matching path
 * with Find and selects that node. Accept is reached by OK, Enter or double-clicking a field; it
 * stores the chosen field's path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Picks a field of the profile; Value is its path (dot-separated short names), as a link
    /// selector stores it.
    /// </summary>
    public class FormSelectNode : Form
    {
        private readonly TreeView treeNodes;
        private string value;

        public FormSelectNode(PersTree pTree)
        {
            Text = "Select a Field";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 360);

            treeNodes = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            // Uses the main window's image list so the icons set by
            // GenFunctions.UpdateTreeNodeIcon show up; the tree has no icons when no main window
            // instance exists.
            if (FormPrimary.Instance != null)
                treeNodes.ImageList = FormPrimary.Instance.TreeView.ImageList;
            if (pTree != null)
                AddNodes(pTree.Children, treeNodes.Nodes);
            // Only field nodes accept on double-click, so double-clicking a struct never brings up
            // the "select a field" message.
            treeNodes.NodeMouseDoubleClick += (s, e) => { if (e.Node.Tag is PersNodeField) Accept(); };

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            Button ok = new Button { Text = "OK", Location = new Point(152, 5) };
            // Cancel works through its DialogResult alone, so value keeps whatever was last set.
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(234, 5) };
            ok.Click += (s, e) => Accept();
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);

            Controls.Add(treeNodes);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The chosen path; setting it selects that node when it exists.
        /// </summary>
        public string Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // A path with no match is still stored, so after Cancel, Value returns it
                // unchanged.
                TreeNode found = Find(treeNodes.Nodes, value);
                if (found != null)
                    treeNodes.SelectedNode = found;
            }
        }

        private static void AddNodes(PersNodeCollection nodes, TreeNodeCollection target)
        {
            foreach (PersNode node in nodes)
            {
                TreeNode tn = new TreeNode(node.Name) { Tag = node };
                GenFunctions.UpdateTreeNodeIcon(tn);
                target.Add(tn);
                // Only struct nodes recurse; every other node becomes a leaf.
                if (node is PersNodeStruct)
                    AddNodes(((PersNodeStruct)node).Children, tn.Nodes);
            }
        }

        private static TreeNode Find(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode tn in nodes)
            {
                // Depth-first search: each node is checked before its children, and the first
                // match wins.
                if (((PersNode)tn.Tag).Path == path)
                    return tn;
                TreeNode found = Find(tn.Nodes, path);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void Accept()
        {
            // The "as" cast gives null for struct nodes, so they are refused the same way as
            // having no selection.
            PersNodeField field = treeNodes.SelectedNode == null ? null : treeNodes.SelectedNode.Tag as PersNodeField;
            if (field == null)
            {
                MessageBox.Show(this, "Please select a field.", "Select a Field", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            value = field.Path;
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Shows two files parsed as PersTree XML side by side in two tree views, with their differences
 * colored and navigable. Load parses both files, diffs them into a PersDiffTree, and BuildTrees
 * creates a pair of DiffTreeNodes for every diff node, linking each pair through Mirror and
 * recording every Added, Changed or Deleted node in the diffs history. Selection, expand,
 * collapse, scrolling and splitter moves in one pane are copied to the other, with counters
 * holding back the echo events that copying raises. Prev and Next walk the diffs history, and a
 * reusable find dialog searches whichever tree last took focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonalityEditor.ProfileDiff;
using System.IO;
using Utilities;
using System.Drawing;
using PersonalityEditor.Properties;

namespace PersonalityEditor
{
    public partial class FormDiffProfile : Form
    {
        #region Constants
        /// <summary>
        /// Marker searched for in full paths; GetPrettyPath keeps only the text after it, with
        /// forward slashes and a leading slash.
        /// </summary>
        private const string P4Port = "_1666";
        /// <summary>
        /// GetPrettyFilename treats the last occurrence of this as the start of a version suffix; a
        /// name without it is labelled as a workspace file.
        /// </summary>
        private const string VerNum = "#";
        /// <summary>
        /// Text of the placeholder node standing in for an item that exists on only one side; such
        /// nodes carry a null Tag, so they get no offset and no field controls.
        /// </summary>
        private const string MissingNode = "<<MISSING>>";
        #endregion // Constants

        #region Fields
        private string leftFile;
        private string rightFile;
        /// <summary>
        /// Navigable diffs in the order BuildTrees met them, which is depth-first with a parent
        /// before its children; SelectNode works out which tree each stored node belongs to.
        /// </summary>
        private ItemHistory<TreeNode> diffs = new ItemHistory<TreeNode>();
        /// <summary>
        /// Tree that last received focus; DoFind searches it, and it is the left tree until an
        /// Enter event changes it.
        /// </summary>
        private ScrollableTreeView activeTree;

        /// <summary>
        /// Nonzero while MirrorSelection is setting the other tree's selection, so the AfterSelect
        /// that raises does not mirror back again.
        /// </summary>
        private int suppressSelectionEvents = 0;
        /// <summary>
        /// Count of scroll events to swallow after one tree's position has been copied to the
        /// other.
        /// </summary>
        private int suppressScrollEvents = 0;
        private int suppressSplitterEvents = 0;
        /// <summary>
        /// One hidden instance is kept for the form's lifetime and shown or hidden as needed.
        /// </summary>
        private DialogFind dlgFind = new DialogFind() { Visible = false };
        #endregion // Fields

        #region Lifecycle
        public FormDiffProfile(string leftFile, string rightFile)
        {
            this.leftFile = leftFile;
            this.rightFile = rightFile;

            InitializeComponent();

            dlgFind.FindClicked += new EventHandler(DoFind);
            dlgFind.CancelClicked += ((s, e) => { dlgFind.Hide(); btnFind.Checked = false; });
            // Closing the dialog is cancelled and turned into a hide, so the same instance can be
            // shown again and its search settings are kept; the toolbar button is unchecked to
            // match.
            dlgFind.FormClosing += ((s, e) => { e.Cancel = true; dlgFind.Hide(); btnFind.Checked = false; });

            activeTree = treeLeft;
        }

        /// <summary>
        /// Does all parsing and diffing under a wait cursor, then expands and selects the diffs
        /// found.
        /// </summary>
        private void FormDiffProfile_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Text = GetPrettyFilename(Path.GetFileName(leftFile)) + " and " +
                GetPrettyFilename(Path.GetFileName(rightFile));
            lblLeft.Text = GetPrettyPath(Path.GetFullPath(leftFile));
            lblRight.Text = GetPrettyPath(Path.GetFullPath(rightFile));
            
            // Get icons for the tree nodes
            treeLeft.ImageList = FormPrimary.Instance.TreeView.ImageList;
            treeRight.ImageList = FormPrimary.Instance.TreeView.ImageList;

            PersTree leftTree = PersTree.FromXml(leftFile);
            PersTree rightTree = PersTree.FromXml(rightFile);

            PersDiffTree diffTree = PersDiffTree.FromPersTrees(leftTree, rightTree);

            // Both views are built in one pass, so every row on the left has its partner at the
            // same position on the right.
            BuildTrees(diffTree.Nodes, treeLeft.Nodes, treeRight.Nodes);

            // Get the current and future diffs.  Nothing is in the past since 
            // we just loaded the form.
            diffs.SeekStart();

            // Handle back & forward enabling/disabling
            btnPrev.Enabled = false;
            // Next is enabled only when at least one diff lies after the current one; identical
            // files leave it disabled.
            btnNext.Enabled = diffs.Future.Count > 0;

            // Ensure the current diff is visible and then the "Future" diffs (identical profiles
            // have none)
            diffs.Current?.EnsureVisible();
            // EnsureVisible expands each diff's ancestors, so every difference is already open
            // when the form appears.
            foreach (TreeNode node in diffs.Future)
            {
                node.EnsureVisible();
            }

            // Select the current diff and everything will follow suit.
            if (diffs.Current != null)
            {
                // Selecting raises AfterSelect, which mirrors the selection and fills both field
                // panels.
                SelectNode(diffs.Current);
            }

            Cursor = Cursors.Default;
        }

        #region Supporting Static Utilities

        /// <summary>
        /// Example: "C:\ws_1666\depot\b#3.xml" becomes "//depot/b#3.xml" here, then
        /// "//depot/b.xml#3" after GetPrettyFilename. Paths without the marker keep their
        /// backslashes.
        /// </summary>
        private static string GetPrettyPath(string path)
        {
            if (path.Contains(P4Port))
            {
                path = "/" + path.Substring(path.IndexOf(P4Port) + P4Port.Length).Replace('\\', '/');
            }

            return GetPrettyFilename(path);
        }

        /// <summary>
        /// The part from the last VerNum up to the last '.' is moved to the end: "b#3.xml" becomes
        /// "b.xml#3".
        /// </summary>
        private static string GetPrettyFilename(string filename)
        {
            // Remove version number
            if (filename.Contains(VerNum))
            {
                int ver = filename.LastIndexOf(VerNum);
                int ext = filename.LastIndexOf('.');
                filename = filename.Substring(0, ver) + filename.Substring(ext) + filename.Substring(ver, ext - ver);
            }
            else
            {
                filename += " (workspace file)";
            }

            return filename;
        }

        /// <summary>
        /// Adds one node to each side for every diff node, so both views have the same shape and
        /// their rows line up; every node created here receives a non-null Mirror.
        /// </summary>
        private void BuildTrees(IEnumerable<PersDiffNode> nodes, TreeNodeCollection leftTree,
            TreeNodeCollection rightTree)
        {
            DiffTreeNode leftNode, rightNode;

            foreach (PersDiffNode node in nodes)
            {
                leftNode = null;
                rightNode = null;

                // Create the tree nodes
                if (node.LeftNode != null)
                {
                    leftNode = new DiffTreeNode(node.LeftNode.Name);
                    leftNode.Tag = node.LeftNode;
                    GenFunctions.UpdateTreeNodeIcon(leftNode);
                }
                else
                {
                    // Placeholder keeps the row count equal when the item exists only in the right
                    // file.
                    leftNode = new DiffTreeNode(MissingNode);
                    leftNode.Tag = null;
                }

                if (node.RightNode != null)
                {
                    rightNode = new DiffTreeNode(node.RightNode.Name);
                    rightNode.Tag = node.RightNode;
                    GenFunctions.UpdateTreeNodeIcon(rightNode);
                }
                else
                {
                    rightNode = new DiffTreeNode(MissingNode);
                    rightNode.Tag = null; 
                }

                // We draw known added nodes darker than changed nodes.  We
                // also know that node only included those diffs that are not
                // affected by a parent add or removal.
                switch (node.Status)
                {
                    // Added is recorded by its right node because the left one is a placeholder;
                    // Changed and Deleted are recorded by the left node.
                    case PersDiffStatus.Added:
                        rightNode.BackColor = RightDarkDiffColor;
                        leftNode.BackColor = LeftDarkDiffColor;
                        diffs.Add(rightNode);
                        break;
                    case PersDiffStatus.Changed:
                        leftNode.BackColor = LeftDiffColor;
                        rightNode.BackColor = RightDiffColor;
                        diffs.Add(leftNode);
                        break;
                    case PersDiffStatus.ChildrenDiffer:
                        leftNode.BackColor = LeftLightDiffColor;
                        rightNode.BackColor = RightLightDiffColor;
                        break;
                    case PersDiffStatus.Deleted:
                        leftNode.BackColor = LeftDarkDiffColor;
                        rightNode.BackColor = RightDarkDiffColor;
                        diffs.Add(leftNode);
                        break;
                    case PersDiffStatus.Identical: // Intended fall through
                    default:
                        break;
                }
                
                // Setup the nodes as a mirrored pair.
                leftNode.Mirror = rightNode;
                leftTree.Add(leftNode);

                rightNode.Mirror = leftNode;
                rightTree.Add(rightNode);

                // Recursively add the children.
                if (node.LeftNode is PersNodeStruct || node.RightNode is PersNodeStruct)
                {
                    BuildTrees(node.Children, leftNode.Nodes, rightNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Assigning the mirror's SelectedNode raises that tree's AfterSelect, and the counter
        /// stops that handler from mirroring straight back.
        /// </summary>
        private void MirrorSelection(TreeNode selected, TreeView mirror)
        {
            if (suppressSelectionEvents == 0)
            {
                ++suppressSelectionEvents;

                if (selected != null)
                {
                    mirror.SelectedNode = (selected as DiffTreeNode).Mirror;
                }

                --suppressSelectionEvents;
            }
        }

        /// <summary>
        /// Returns an empty string for placeholders; otherwise the node's bit offset within its
        /// tree, formatted by FormatNumBits.
        /// </summary>
        private static string GetOffset(PersNode node)
        {
            if (node == null)
            {
                return "";
            }

            return "Offset: " + GenFunctions.FormatNumBits(node.Tree.GetBitOffset(node));
        }

        /// <summary>
        /// Controls are rebuilt between Freeze and Thaw so the panel repaints once, not once per
        /// control; a placeholder node leaves the panel empty.
        /// </summary>
        private static void UpdateFieldInfo(TreeNode node, Label offset, TkFieldContainer cont)
        {
            offset.Text = GetOffset(node.Tag as PersNode);

            GenFunctions.Freeze(cont);
            cont.ClearControls();
            if (node != null && node.Tag != null)
            {
                cont.AddAuthorControls(node);
            }
            GenFunctions.Thaw(cont);
            cont.Refresh();
        }
        #endregion // Supporting Static Utilities
        #endregion // Lifecycle

        #region Treeview Sync Handlers
        /// <summary>
        /// MirrorSelection first raises treeRight_AfterSelect, which fills the right panel; this
        /// handler then fills the left one, so one click updates both sides.
        /// </summary>
        private void treeLeft_AfterSelect(object sender, TreeViewEventArgs e)
        {
            MirrorSelection(e.Node, treeRight);

            UpdateFieldInfo(e.Node, lblOffsetLeft, contLeft);

            // Clear the fields if the node we're looking at does not appear in the other
            // file.
            if ((e.Node as DiffTreeNode).Mirror == null)
            {
                lblOffsetRight.Text = "";
                contRight.ClearControls();
            }
        }

        private void treeRight_AfterSelect(object sender, TreeViewEventArgs e)
        {
            MirrorSelection(e.Node, treeLeft);

            UpdateFieldInfo(e.Node, lblOffsetRight, contRight);

            // Clear the fields if the node we're looking at does not appear in the other
            // file.
            if ((e.Node as DiffTreeNode).Mirror == null)
            {
                lblOffsetLeft.Text = "";
                contLeft.ClearControls();
            }
        }

        /// <summary>
        /// Expanding the paired node keeps the same rows visible in both views.
        /// </summary>
        private static void HandleExpand(TreeNode node, TreeView tree)
        {
            TreeNode mirror = (node as DiffTreeNode).Mirror;
            if (mirror != null)
            {
                mirror.Expand();
            }
        }

        private static void HandleCollapse(TreeNode node, TreeView tree)
        {
            TreeNode mirror = (node as DiffTreeNode).Mirror;
            if (mirror != null)
            {
                mirror.Collapse();
            }
        }

        private void treeLeft_AfterExpand(object sender, TreeViewEventArgs e)
        {
            HandleExpand(e.Node, treeRight);
        }

        private void treeLeft_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            HandleCollapse(e.Node, treeRight);
        }

        private void treeRight_AfterExpand(object sender, TreeViewEventArgs e)
        {
            HandleExpand(e.Node, treeLeft);
        }

        private void treeRight_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            HandleCollapse(e.Node, treeLeft);
        }

        /// <summary>
        /// With the counter at zero the position is copied and the counter goes to 1; the next
        /// scroll event from either tree then drops it back to 0 instead of being copied, which
        /// stops the two trees from echoing each other.
        /// </summary>
        private void HandleVScroll(ScrollableTreeView orig, ScrollableTreeView mirror)
        {
            if (suppressScrollEvents > 0)
            {
                --suppressScrollEvents;
            }
            else
            {
                mirror.ScrollPosV = orig.ScrollPosV;
                ++suppressScrollEvents;
            }
        }

        private void HandleHScroll(ScrollableTreeView orig, ScrollableTreeView mirror)
        {
            if (suppressScrollEvents > 0)
            {
                --suppressScrollEvents;
            }
            else
            {
                mirror.ScrollPosH = orig.ScrollPosH;
                ++suppressScrollEvents;
            }
        }

        private void treeLeft_ScrolledH(object sender, EventArgs e)
        {
            HandleHScroll(treeLeft, treeRight);
        }

        private void treeLeft_ScrolledV(object sender, EventArgs e)
        {
            HandleVScroll(treeLeft, treeRight);
        }

        private void treeRight_ScrolledH(object sender, EventArgs e)
        {
            HandleHScroll(treeRight, treeLeft);
        }

        private void treeRight_ScrolledV(object sender, EventArgs e)
        {
            HandleVScroll(treeRight, treeLeft);
        }
        #endregion // Treeview Sync Handlers

        #region Tool Button Management
        /// <summary>
        /// The node is looked for among the left tree's nodes; anything not found there is assumed
        /// to be in the right tree. The buttons are refreshed after each step because diffs has
        /// just moved.
        /// </summary>
        private void SelectNode(TreeNode node)
        {
            if (StupidMicrosoft.ReallyContains(treeLeft.Nodes, node))
            {
                treeLeft.SelectedNode = node;
            }
            else
            {
                treeRight.SelectedNode = node;
            }

            node.EnsureVisible();

            btnNext.Enabled = diffs.Future.Count > 0;
            btnPrev.Enabled = diffs.History.Count > 0;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            SelectNode(diffs.Backward());
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectNode(diffs.Forward());
        }
        #endregion // Tool Button Management

        #region Splitter Management
        /// <summary>
        /// The counter stops the SplitterMoved raised on the mirror from being copied back onto the
        /// splitter that was moved.
        /// </summary>
        private void MirrorSplitters(SplitContainer moved, SplitContainer mirror)
        {
            if (suppressSplitterEvents == 0)
            {
                ++suppressSplitterEvents;
                mirror.SplitterDistance = moved.SplitterDistance;
                --suppressSplitterEvents;
            }
        }

        private void splitLeft_SplitterMoved(object sender, SplitterEventArgs e)
        {
            MirrorSplitters(splitLeft, splitRight);
        }

        private void splitRight_SplitterMoved(object sender, SplitterEventArgs e)
        {
            MirrorSplitters(splitRight, splitLeft);
        }
        #endregion // Splitter Management

        #region Find Management
        /// <summary>
        /// Toggles the dialog, and the button's checked state follows its visibility.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (dlgFind.Visible)
            {
                dlgFind.Hide();
            }
            else
            {
                dlgFind.Show();
            }

            btnFind.Checked = dlgFind.Visible;
        }

        /// <summary>
        /// Searches node text in the active tree in depth-first order without wrapping; nothing is
        /// selected when the search reaches the end. It starts at the node after the selection, or
        /// after the first root when nothing is selected, so that starting node itself is never
        /// tested. Placeholder rows are searched as well.
        /// </summary>
        private void DoFind(object sender, EventArgs e)
        {
            ScrollableTreeView activeTree = this.activeTree;
            TreeNode currentNode = activeTree.SelectedNode;

            if (currentNode == null)
            {
                currentNode = activeTree.Nodes[0];
            }

            currentNode = dlgFind.SearchUp ? GetPrevNode(currentNode) : GetNextNode(currentNode);
            while (currentNode != null)
            {
                bool match = dlgFind.CaseSensitive ?
                    currentNode.Text.IndexOf(dlgFind.FindText) >= 0
                    :
                    currentNode.Text.ToLower().IndexOf(dlgFind.FindText.ToLower()) >= 0;
                if (match)
                {
                    // Setting the selection raises AfterSelect, so the other tree and both panels
                    // follow the match.
                    activeTree.SelectedNode = currentNode;
                    return;
                }
                currentNode = dlgFind.SearchUp ? GetPrevNode(currentNode) : GetNextNode(currentNode);
            }
        }

        /// <summary>
        /// Next node in depth-first order, including collapsed ones: first child, or else the next
        /// sibling of this node or of its nearest ancestor that has one. From a last child of a
        /// last root it returns null.
        /// </summary>
        private static TreeNode GetNextNode(TreeNode pNode)
        {
            if (pNode.Nodes.Count > 0)
            {
                return pNode.Nodes[0];
            }

            for (TreeNode tempNode = pNode; tempNode != null; tempNode = tempNode.Parent)
            {
                if (tempNode.NextNode != null)
                {
                    return tempNode.NextNode;
                }
            }
            return null;
        }

        /// <summary>
        /// Reverse of GetNextNode: the deepest last descendant of the previous sibling, or else the
        /// parent; the first root returns null.
        /// </summary>
        private static TreeNode GetPrevNode(TreeNode pNode)
        {
            if (pNode.PrevNode != null)
            {
                TreeNode prev = pNode.PrevNode;

                while (prev.Nodes.Count > 0)
                {
                    prev = prev.Nodes[prev.Nodes.Count - 1];
                }

                return prev;
            }

            return pNode.Parent;
        }
        #endregion // Find Management

        #region Active Tree Management
        /// <summary>
        /// Left shades are blue and right shades green, darker as the change becomes more direct;
        /// the light shades match the file labels above each tree.
        /// </summary>
        private static readonly Color LeftLightDiffColor = System.Drawing.Color.FromArgb(224, 224, 255);
        private static readonly Color RightLightDiffColor = System.Drawing.Color.FromArgb(224, 255, 224);
        private static readonly Color LeftDiffColor = System.Drawing.Color.FromArgb(192, 192, 255);
        private static readonly Color RightDiffColor = System.Drawing.Color.FromArgb(192, 255, 192);
        private static readonly Color LeftDarkDiffColor = System.Drawing.Color.FromArgb(128, 128, 255);
        private static readonly Color RightDarkDiffColor = System.Drawing.Color.FromArgb(128, 255, 128);
        private static readonly Color ActiveTreeColor = Color.WhiteSmoke;
        private static readonly Color InactiveTreeColor = Color.White;

        // We hightlight the background of the currently selected tree's selected
        // node differently than the other tree's selected node.
        private void treeLeft_Enter(object sender, EventArgs e)
        {
            activeTree = treeLeft;
            treeLeft.BackColor = ActiveTreeColor;
            treeRight.BackColor = InactiveTreeColor;
        }

        private void treeRight_Enter(object sender, EventArgs e)
        {
            activeTree = treeRight;
            treeRight.BackColor = ActiveTreeColor;
            treeLeft.BackColor = InactiveTreeColor;
        }
        #endregion // Active Tree Management

        /// <summary>
        /// TreeNode that knows the node in the same position in the other tree, which the sync
        /// handlers use to mirror selection and expansion.
        /// </summary>
        private class DiffTreeNode : TreeNode
        {
            public TreeNode Mirror { get; set; }
            public DiffTreeNode(string name)
                : base(name)
            {
                Mirror = null;
            }
        }
    }
}

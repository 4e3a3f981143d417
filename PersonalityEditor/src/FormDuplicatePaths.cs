/*
 * Lists every node whose path collides with another's and offers a unique replacement path for
 * each. On load the form asks the tree for groups of clashing nodes and adds one row per node,
 * showing the node's names joined by "/", its current path and a suggested path. Suggestions come
 * from FixPath, which hands its candidate to GetNonDuplicatedPath. That method keeps adding or
 * raising a trailing "_n" counter until the path is free in the tree and unused by earlier rows.
 * Because _suggestedPaths is shared, the order of rows decides which node keeps its path. Pressing
 * Fix writes each suggestion back to its node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PersonalityEditor
{
    public class FormDuplicatePaths : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ColumnHeader _colPath;
        private System.Windows.Forms.ColumnHeader _colNode;
        private System.Windows.Forms.ColumnHeader _colFix;
        private Button _btnCancel;
        private Label _lblTop;
        private Button _btnFix;
        private ListView _lstMain;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private PersTree _tree;
        /// <summary>
        /// Groups from FindDuplicatePaths; each inner array is one set of nodes that share a path.
        /// </summary>
        private PersNode[][] _offenders;
        /// <summary>
        /// Paths already suggested for earlier rows, so that no two rows get the same suggestion;
        /// compared without case, as the tree compares ids.
        /// </summary>
        private HashSet<string> _suggestedPaths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public FormDuplicatePaths()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FormDuplicatePaths(PersTree tree)
            : this()
        {
            _tree = tree;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormDuplicatePaths));
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblTop = new System.Windows.Forms.Label();
            this._btnFix = new System.Windows.Forms.Button();
            this._lstMain = new System.Windows.Forms.ListView();
            this._colNode = new System.Windows.Forms.ColumnHeader();
            this._colPath = new System.Windows.Forms.ColumnHeader();
            this._colFix = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnCancel.Location = new System.Drawing.Point(728, 372);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 24);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Cancel";
            // 
            // _lblTop
            // 
            this._lblTop.Location = new System.Drawing.Point(8, 8);
            this._lblTop.Name = "_lblTop";
            this._lblTop.Size = new System.Drawing.Size(128, 16);
            this._lblTop.TabIndex = 0;
            this._lblTop.Text = "Duplicate paths found:";
            // 
            // _btnFix
            // 
            this._btnFix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnFix.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnFix.Location = new System.Drawing.Point(632, 372);
            this._btnFix.Name = "_btnFix";
            this._btnFix.Size = new System.Drawing.Size(88, 24);
            this._btnFix.TabIndex = 1;
            this._btnFix.Text = "Fix";
            this._btnFix.Click += new System.EventHandler(this._btnFix_Click);
            // 
            // _lstMain
            // 
            this._lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._colNode,
            this._colPath,
            this._colFix});
            this._lstMain.FullRowSelect = true;
            this._lstMain.Location = new System.Drawing.Point(8, 24);
            this._lstMain.Name = "_lstMain";
            this._lstMain.Size = new System.Drawing.Size(808, 340);
            this._lstMain.TabIndex = 0;
            this._lstMain.View = System.Windows.Forms.View.Details;
            // 
            // _colNode
            // 
            this._colNode.Text = "Node Full Path";
            this._colNode.Width = 316;
            // 
            // _colPath
            // 
            this._colPath.Text = "Offending Path";
            this._colPath.Width = 241;
            // 
            // _colFix
            // 
            this._colFix.Text = "Suggested Fixed Path";
            this._colFix.Width = 246;
            // 
            // FormDuplicatePaths
            // 
            this.AcceptButton = this._btnFix;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(824, 403);
            this.Controls.Add(this._lstMain);
            this.Controls.Add(this._btnFix);
            this.Controls.Add(this._lblTop);
            this.Controls.Add(this._btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDuplicatePaths";
            this.Text = "Find Duplicate Paths";
            this.Load += new System.EventHandler(this.FormDuplicatePaths_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Joins the names in the node's PathCollection with "/", with no leading or trailing
        /// separator; an empty collection gives "".
        /// </summary>
        private static string GetFullPath(PersNode node)
        {
            StringBuilder builder = new StringBuilder();
            bool first = true;
            foreach (PersNode ancestor in node.PathCollection)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    builder.AppendFormat("/");
                }
                builder.AppendFormat(ancestor.Name);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Rows are added only when a tree was passed in, and BeginUpdate/EndUpdate bracket the
        /// bulk insert so the list redraws once.
        /// </summary>
        private void FormDuplicatePaths_Load(object sender, EventArgs e)
        {
            if (_tree != null)
            {
                _lstMain.BeginUpdate();
                _offenders = _tree.FindDuplicatePaths();
                foreach (PersNode[] nodes in _offenders)
                {
                    foreach (PersNode node in nodes)
                    {
                        // Column order matters: the Fix handler reads the suggestion back from the
                        // third column (index 2).
                        ListViewItem itemNew = new ListViewItem(new String[] { GetFullPath(node), node.Path, FixPath(node) });
                        itemNew.Tag = node;
                        _lstMain.Items.Add(itemNew);
                    }
                }
                _lstMain.EndUpdate();
            }
        }

        /// <summary>
        /// If the offending path has an index part and the full-name path has a different one, the
        /// full-name index replaces it between the path's other two parts. Otherwise the path is
        /// kept as it is before the uniqueness check.
        /// </summary>
        private string FixPath(PersNode offendingNode)
        {
            string path = offendingNode.Path;
            string fullPath = GetFullPath(offendingNode);

            // check for a required-index
            string[] offenderSplitNum = GenFunctions.SplitNumber(path);
            // if there is an offender index
            if (offenderSplitNum[1].Length > 0)
            {
                // split the full name
                string[] splitNum = GenFunctions.SplitNumber(fullPath);
                // if the full name also has an index
                if (splitNum[1].Length > 0 && offenderSplitNum[1] != splitNum[1])
                {
                    // use the full name number as the required-index
                    return GetNonDuplicatedPath(offendingNode, offenderSplitNum[0] + splitNum[1] + offenderSplitNum[2]);
                }
            }
            return GetNonDuplicatedPath(offendingNode, path);
        }

        /// <summary>
        /// A candidate is kept unchanged only when it already resolves to this same node, or to no
        /// node, and no earlier row took it. In a duplicate group, only the node that
        /// GetNodeForUniqueId returns keeps its path; the others get counters.
        /// </summary>
        private string GetNonDuplicatedPath(PersNode offendingNode, string path)
        {
            if (_tree.GetNodeForUniqueId(path) != offendingNode || _suggestedPaths.Contains(path))
            {
                // Both the tree and the paths already suggested are checked, so two rows in one
                // group never get the same new path.
                while (_tree.GetNodeForUniqueId(path) != null || _suggestedPaths.Contains(path))
                {
                    path = IncrementCopyNum(path);
                }
            }
            // Recorded so later rows skip this path.
            _suggestedPaths.Add(path);
            return path;
        }

        /// <summary>
        /// Examples: "a_3" gives "a_4", "a" gives "a_0", and "a_b" gives "a_b_0", because "b" is
        /// not a number.
        /// </summary>
        private static string IncrementCopyNum(string str)
        {
            int lastMarker = str.LastIndexOf("_");
            if (lastMarker >= 0)
            {
                string sIndexNum = str.Substring(lastMarker + 1);

                try
                {
                    int index = int.Parse(sIndexNum);
                    return str.Substring(0, lastMarker) + "_" + (index + 1);
                }
                catch (Exception)
                {
                }
            }
            // Reached when there is no "_" or the text after it fails to parse, including numbers
            // too large for int.
            return str + "_0";
        }

        /// <summary>
        /// Renames every listed node, not only the selected rows, using the suggestion shown in the
        /// third column.
        /// </summary>
        private void _btnFix_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in _lstMain.Items)
            {
                PersNode node = (PersNode)item.Tag;
                String sFullFix = item.SubItems[2].Text;
                // fix the path by setting a new shortname
                String[] splitDots = sFullFix.Split('.');
                // Only the segment after the last '.' becomes the short name, so "x.y.z_1" sets
                // "z_1"; text without a dot is used whole.
                node.ShortName = splitDots[splitDots.Length - 1];
            }
        }
    }
}

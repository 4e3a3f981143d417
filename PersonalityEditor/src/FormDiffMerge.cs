/*
 * Shows two PersTree structures side by side as tree views, marks fields whose values differ, and,
 * when opened for merging, lets the user copy single values across or take one whole tree. The
 * constructor builds both trees, and ColorDiffs then walks them in lockstep by position, so both
 * trees must have the same shape. From then on a node's background colour is the diff state:
 * navigation, merge buttons and the count all read or reset it. Selection, expand/collapse and
 * scrolling in one tree are mirrored to the other by matching each node's index path.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PersonalityEditor
{
	public class FormDiffMerge : Form
	{
		/// <summary>
		/// Navigation and merge handlers compare BackColor with this value, so colouring a node is
		/// what marks it as a difference.
		/// </summary>
		static readonly Color DiffColor = Color.Yellow;

		private Panel PanelLeft;
		private Panel PanelRight;
		private Panel PanelCenter;
		private Button ButtonCancel;
		private ScrollableTreeView TreeViewLeft;
		private TextBox TextBoxLeftVal;
		private ScrollableTreeView TreeViewRight;
		private TextBox TextBoxRightVal;
		private Label LabelFirst;
		private Button ButtonFirst;
		private Label LabelLast;
		private Button ButtonLast;
		private Button ButtonMergeLeft;
		private Label LabelMergeLeft;
		private Label LabelMergeRight;
		private Button ButtonMergeRight;
		private Label LabelDiffs;
		private Splitter SplitterLeft;
		private Splitter SplitterRight;
		private Panel PanelMerge;
		private Button ButtonPrev;
		private Label LabelPrev;
		private Label LabelNext;
		private Button ButtonNext;
		private Button ButtonAcceptLeft;
		private Button ButtonAcceptRight;
		private Label LabelLeftHeader;
		private Label LabelRightHeader;

		private System.ComponentModel.Container components = null;

		private PersTree _leftTree;
		private PersTree _rightTree;
		/// <summary>
		/// Set while MirrorSelection changes the other tree's selection, so that tree's AfterSelect
		/// does not mirror straight back.
		/// </summary>
		private bool _skipMirrorSelection;
		/// <summary>
		/// Shared by all four scroll handlers: after one handler copies a position, the next scroll
		/// handler call returns without copying.
		/// </summary>
		private bool _ignoreNextScrollEvent;
		/// <summary>
		/// Counted by ColorDiffs and lowered by one for each merged pair.
		/// </summary>
		private int _numDiffs;

		/// <summary>
		/// Stays null unless a Load button was confirmed.
		/// </summary>
		private PersTree _acceptedTree = null;
		public PersTree AcceptedTree { get { return _acceptedTree; } }

		/// <summary>
		/// Set by either merge button; merged values are written into the PersNodeField objects of
		/// the passed-in trees.
		/// </summary>
		private bool _madeChanges;
		public bool MadeAnyChanges { get { return _madeChanges; } }

		public string HeaderLeft { get { return LabelLeftHeader.Text; } set { LabelLeftHeader.Text = value; } }
		public string HeaderRight { get { return LabelRightHeader.Text; } set { LabelRightHeader.Text = value; } }

		public FormDiffMerge()
		{
			InitializeComponent();

			TextBoxLeftVal.ReadOnly = true;
			TextBoxRightVal.ReadOnly = true;
		}

		/// <summary>
		/// With pMerge false the form only views differences: merge and load controls are hidden
		/// and Cancel becomes OK. Both trees are built with layout suspended before ColorDiffs
		/// colours them.
		/// </summary>
		public FormDiffMerge(bool pMerge, PersTree pLeft, PersTree pRight) : this()
		{
			_leftTree = pLeft;
			_rightTree = pRight;

			if (!pMerge)
			{
				PanelMerge.Visible = false;
				ButtonAcceptLeft.Visible = false;
				ButtonAcceptRight.Visible = false;
				ButtonCancel.Text = "OK";
			}

			TreeViewLeft.ImageList = FormPrimary.Instance.TreeView.ImageList;
			TreeViewRight.ImageList = FormPrimary.Instance.TreeView.ImageList;

			TreeViewLeft.SuspendLayout();
			TreeViewRight.SuspendLayout();

			CreateTree(_leftTree.Children, TreeViewLeft.Nodes);
			CreateTree(_rightTree.Children, TreeViewRight.Nodes);
			ColorDiffs();

			TreeViewLeft.ResumeLayout();
			TreeViewRight.ResumeLayout();
		}

		protected override void Dispose(bool pDisposing)
		{
			if (pDisposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( pDisposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiffMerge));
			this.PanelLeft = new System.Windows.Forms.Panel();
			this.SplitterLeft = new System.Windows.Forms.Splitter();
			this.TreeViewLeft = new PersonalityEditor.ScrollableTreeView();
			this.TextBoxLeftVal = new System.Windows.Forms.TextBox();
			this.LabelLeftHeader = new System.Windows.Forms.Label();
			this.PanelRight = new System.Windows.Forms.Panel();
			this.SplitterRight = new System.Windows.Forms.Splitter();
			this.TreeViewRight = new PersonalityEditor.ScrollableTreeView();
			this.TextBoxRightVal = new System.Windows.Forms.TextBox();
			this.LabelRightHeader = new System.Windows.Forms.Label();
			this.PanelCenter = new System.Windows.Forms.Panel();
			this.ButtonAcceptRight = new System.Windows.Forms.Button();
			this.LabelNext = new System.Windows.Forms.Label();
			this.PanelMerge = new System.Windows.Forms.Panel();
			this.LabelMergeLeft = new System.Windows.Forms.Label();
			this.ButtonMergeLeft = new System.Windows.Forms.Button();
			this.ButtonMergeRight = new System.Windows.Forms.Button();
			this.LabelMergeRight = new System.Windows.Forms.Label();
			this.LabelDiffs = new System.Windows.Forms.Label();
			this.ButtonAcceptLeft = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.LabelLast = new System.Windows.Forms.Label();
			this.LabelFirst = new System.Windows.Forms.Label();
			this.ButtonFirst = new System.Windows.Forms.Button();
			this.LabelPrev = new System.Windows.Forms.Label();
			this.ButtonNext = new System.Windows.Forms.Button();
			this.ButtonLast = new System.Windows.Forms.Button();
			this.ButtonPrev = new System.Windows.Forms.Button();
			this.PanelLeft.SuspendLayout();
			this.PanelRight.SuspendLayout();
			this.PanelCenter.SuspendLayout();
			this.PanelMerge.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelLeft
			// 
			this.PanelLeft.BackColor = System.Drawing.SystemColors.Window;
			this.PanelLeft.Controls.Add(this.SplitterLeft);
			this.PanelLeft.Controls.Add(this.TreeViewLeft);
			this.PanelLeft.Controls.Add(this.TextBoxLeftVal);
			this.PanelLeft.Controls.Add(this.LabelLeftHeader);
			this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.PanelLeft.Location = new System.Drawing.Point(0, 0);
			this.PanelLeft.Name = "PanelLeft";
			this.PanelLeft.Size = new System.Drawing.Size(200, 371);
			this.PanelLeft.TabIndex = 0;
			// 
			// SplitterLeft
			// 
			this.SplitterLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SplitterLeft.Location = new System.Drawing.Point(0, 344);
			this.SplitterLeft.Name = "SplitterLeft";
			this.SplitterLeft.Size = new System.Drawing.Size(200, 3);
			this.SplitterLeft.TabIndex = 0;
			this.SplitterLeft.TabStop = false;
			// 
			// TreeViewLeft
			// 
			this.TreeViewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeViewLeft.FullRowSelect = true;
			this.TreeViewLeft.HideSelection = false;
			this.TreeViewLeft.Location = new System.Drawing.Point(0, 20);
			this.TreeViewLeft.Name = "TreeViewLeft";
			this.TreeViewLeft.ScrollPosH = 0;
			this.TreeViewLeft.ScrollPosV = 0;
			this.TreeViewLeft.Size = new System.Drawing.Size(200, 327);
			this.TreeViewLeft.TabIndex = 0;
			this.TreeViewLeft.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewLeft_AfterCollapse);
			this.TreeViewLeft.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewLeft_AfterSelect);
			this.TreeViewLeft.ScrolledH += new System.EventHandler(this.TreeViewLeft_ScrolledH);
			this.TreeViewLeft.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewLeft_AfterExpand);
			this.TreeViewLeft.ScrolledV += new System.EventHandler(this.TreeViewLeft_ScrolledV);
			// 
			// TextBoxLeftVal
			// 
			this.TextBoxLeftVal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TextBoxLeftVal.Location = new System.Drawing.Point(0, 347);
			this.TextBoxLeftVal.Multiline = true;
			this.TextBoxLeftVal.Name = "TextBoxLeftVal";
			this.TextBoxLeftVal.Size = new System.Drawing.Size(200, 24);
			this.TextBoxLeftVal.TabIndex = 1;
			this.TextBoxLeftVal.ReadOnlyChanged += new System.EventHandler(this.TextBoxVals_ReadOnlyChanged);
			// 
			// LabelLeftHeader
			// 
			this.LabelLeftHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			this.LabelLeftHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.LabelLeftHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelLeftHeader.Location = new System.Drawing.Point(0, 0);
			this.LabelLeftHeader.Name = "LabelLeftHeader";
			this.LabelLeftHeader.Size = new System.Drawing.Size(200, 20);
			this.LabelLeftHeader.TabIndex = 2;
			this.LabelLeftHeader.Text = "Header";
			this.LabelLeftHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PanelRight
			// 
			this.PanelRight.BackColor = System.Drawing.SystemColors.Window;
			this.PanelRight.Controls.Add(this.SplitterRight);
			this.PanelRight.Controls.Add(this.TreeViewRight);
			this.PanelRight.Controls.Add(this.TextBoxRightVal);
			this.PanelRight.Controls.Add(this.LabelRightHeader);
			this.PanelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.PanelRight.Location = new System.Drawing.Point(328, 0);
			this.PanelRight.Name = "PanelRight";
			this.PanelRight.Size = new System.Drawing.Size(200, 371);
			this.PanelRight.TabIndex = 1;
			// 
			// SplitterRight
			// 
			this.SplitterRight.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SplitterRight.Location = new System.Drawing.Point(0, 344);
			this.SplitterRight.Name = "SplitterRight";
			this.SplitterRight.Size = new System.Drawing.Size(200, 3);
			this.SplitterRight.TabIndex = 5;
			this.SplitterRight.TabStop = false;
			// 
			// TreeViewRight
			// 
			this.TreeViewRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeViewRight.FullRowSelect = true;
			this.TreeViewRight.HideSelection = false;
			this.TreeViewRight.Location = new System.Drawing.Point(0, 20);
			this.TreeViewRight.Name = "TreeViewRight";
			this.TreeViewRight.ScrollPosH = 0;
			this.TreeViewRight.ScrollPosV = 0;
			this.TreeViewRight.Size = new System.Drawing.Size(200, 327);
			this.TreeViewRight.TabIndex = 0;
			this.TreeViewRight.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewRight_AfterCollapse);
			this.TreeViewRight.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewRight_AfterSelect);
			this.TreeViewRight.ScrolledH += new System.EventHandler(this.TreeViewRight_ScrolledH);
			this.TreeViewRight.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewRight_AfterExpand);
			this.TreeViewRight.ScrolledV += new System.EventHandler(this.TreeViewRight_ScrolledV);
			// 
			// TextBoxRightVal
			// 
			this.TextBoxRightVal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TextBoxRightVal.Location = new System.Drawing.Point(0, 347);
			this.TextBoxRightVal.Multiline = true;
			this.TextBoxRightVal.Name = "TextBoxRightVal";
			this.TextBoxRightVal.Size = new System.Drawing.Size(200, 24);
			this.TextBoxRightVal.TabIndex = 0;
			this.TextBoxRightVal.ReadOnlyChanged += new System.EventHandler(this.TextBoxVals_ReadOnlyChanged);
			// 
			// LabelRightHeader
			// 
			this.LabelRightHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
			this.LabelRightHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.LabelRightHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelRightHeader.Location = new System.Drawing.Point(0, 0);
			this.LabelRightHeader.Name = "LabelRightHeader";
			this.LabelRightHeader.Size = new System.Drawing.Size(200, 20);
			this.LabelRightHeader.TabIndex = 3;
			this.LabelRightHeader.Text = "Header";
			this.LabelRightHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PanelCenter
			// 
			this.PanelCenter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PanelCenter.Controls.Add(this.ButtonAcceptRight);
			this.PanelCenter.Controls.Add(this.LabelNext);
			this.PanelCenter.Controls.Add(this.ButtonNext);
			this.PanelCenter.Controls.Add(this.PanelMerge);
			this.PanelCenter.Controls.Add(this.LabelDiffs);
			this.PanelCenter.Controls.Add(this.ButtonAcceptLeft);
			this.PanelCenter.Controls.Add(this.ButtonCancel);
			this.PanelCenter.Controls.Add(this.LabelLast);
			this.PanelCenter.Controls.Add(this.ButtonLast);
			this.PanelCenter.Controls.Add(this.LabelFirst);
			this.PanelCenter.Controls.Add(this.ButtonFirst);
			this.PanelCenter.Controls.Add(this.LabelPrev);
			this.PanelCenter.Controls.Add(this.ButtonPrev);
			this.PanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelCenter.Location = new System.Drawing.Point(200, 0);
			this.PanelCenter.Name = "PanelCenter";
			this.PanelCenter.Size = new System.Drawing.Size(128, 371);
			this.PanelCenter.TabIndex = 2;
			// 
			// ButtonAcceptRight
			// 
			this.ButtonAcceptRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonAcceptRight.Location = new System.Drawing.Point(68, 288);
			this.ButtonAcceptRight.Name = "ButtonAcceptRight";
			this.ButtonAcceptRight.Size = new System.Drawing.Size(52, 40);
			this.ButtonAcceptRight.TabIndex = 6;
			this.ButtonAcceptRight.Text = "Load\nRight";
			this.ButtonAcceptRight.Click += new System.EventHandler(this.ButtonAcceptRight_Click);
			// 
			// LabelNext
			// 
			this.LabelNext.Location = new System.Drawing.Point(0, 72);
			this.LabelNext.Name = "LabelNext";
			this.LabelNext.Size = new System.Drawing.Size(64, 16);
			this.LabelNext.TabIndex = 0;
			this.LabelNext.Text = "Next Diff";
			this.LabelNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PanelMerge
			// 
			this.PanelMerge.Controls.Add(this.LabelMergeLeft);
			this.PanelMerge.Controls.Add(this.ButtonMergeLeft);
			this.PanelMerge.Controls.Add(this.ButtonMergeRight);
			this.PanelMerge.Controls.Add(this.LabelMergeRight);
			this.PanelMerge.Location = new System.Drawing.Point(0, 160);
			this.PanelMerge.Name = "PanelMerge";
			this.PanelMerge.Size = new System.Drawing.Size(128, 104);
			this.PanelMerge.TabIndex = 4;
			// 
			// LabelMergeLeft
			// 
			this.LabelMergeLeft.Location = new System.Drawing.Point(16, 32);
			this.LabelMergeLeft.Name = "LabelMergeLeft";
			this.LabelMergeLeft.Size = new System.Drawing.Size(96, 16);
			this.LabelMergeLeft.TabIndex = 0;
			this.LabelMergeLeft.Text = "Copy Value Left";
			this.LabelMergeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ButtonMergeLeft
			// 
			this.ButtonMergeLeft.Image = global::PersonalityEditor.Properties.Resources.arrow_left;
			this.ButtonMergeLeft.Location = new System.Drawing.Point(40, 0);
			this.ButtonMergeLeft.Name = "ButtonMergeLeft";
			this.ButtonMergeLeft.Size = new System.Drawing.Size(48, 32);
			this.ButtonMergeLeft.TabIndex = 0;
			this.ButtonMergeLeft.Click += new System.EventHandler(this.ButtonMergeLeft_Click);
			// 
			// ButtonMergeRight
			// 
			this.ButtonMergeRight.Image = global::PersonalityEditor.Properties.Resources.arrow_right;
			this.ButtonMergeRight.Location = new System.Drawing.Point(40, 56);
			this.ButtonMergeRight.Name = "ButtonMergeRight";
			this.ButtonMergeRight.Size = new System.Drawing.Size(48, 32);
			this.ButtonMergeRight.TabIndex = 1;
			this.ButtonMergeRight.Click += new System.EventHandler(this.ButtonMergeRight_Click);
			// 
			// LabelMergeRight
			// 
			this.LabelMergeRight.Location = new System.Drawing.Point(16, 88);
			this.LabelMergeRight.Name = "LabelMergeRight";
			this.LabelMergeRight.Size = new System.Drawing.Size(96, 16);
			this.LabelMergeRight.TabIndex = 0;
			this.LabelMergeRight.Text = "Copy Value Right";
			this.LabelMergeRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabelDiffs
			// 
			this.LabelDiffs.Location = new System.Drawing.Point(0, 8);
			this.LabelDiffs.Name = "LabelDiffs";
			this.LabelDiffs.Size = new System.Drawing.Size(128, 24);
			this.LabelDiffs.TabIndex = 0;
			this.LabelDiffs.Text = "0 differences found!";
			this.LabelDiffs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ButtonAcceptLeft
			// 
			this.ButtonAcceptLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonAcceptLeft.Location = new System.Drawing.Point(8, 288);
			this.ButtonAcceptLeft.Name = "ButtonAcceptLeft";
			this.ButtonAcceptLeft.Size = new System.Drawing.Size(52, 40);
			this.ButtonAcceptLeft.TabIndex = 5;
			this.ButtonAcceptLeft.Text = "Load\nLeft";
			this.ButtonAcceptLeft.Click += new System.EventHandler(this.ButtonAcceptLeft_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(24, 336);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(80, 23);
			this.ButtonCancel.TabIndex = 7;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// LabelLast
			// 
			this.LabelLast.Location = new System.Drawing.Point(0, 128);
			this.LabelLast.Name = "LabelLast";
			this.LabelLast.Size = new System.Drawing.Size(64, 16);
			this.LabelLast.TabIndex = 0;
			this.LabelLast.Text = "Last Diff";
			this.LabelLast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabelFirst
			// 
			this.LabelFirst.Location = new System.Drawing.Point(64, 128);
			this.LabelFirst.Name = "LabelFirst";
			this.LabelFirst.Size = new System.Drawing.Size(64, 16);
			this.LabelFirst.TabIndex = 0;
			this.LabelFirst.Text = "First Diff";
			this.LabelFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ButtonFirst
			// 
			this.ButtonFirst.Image = global::PersonalityEditor.Properties.Resources.resultset_first;
			this.ButtonFirst.Location = new System.Drawing.Point(72, 96);
			this.ButtonFirst.Name = "ButtonFirst";
			this.ButtonFirst.Size = new System.Drawing.Size(48, 32);
			this.ButtonFirst.TabIndex = 2;
			this.ButtonFirst.Click += new System.EventHandler(this.ButtonFirst_Click);
			// 
			// LabelPrev
			// 
			this.LabelPrev.Location = new System.Drawing.Point(64, 72);
			this.LabelPrev.Name = "LabelPrev";
			this.LabelPrev.Size = new System.Drawing.Size(64, 16);
			this.LabelPrev.TabIndex = 0;
			this.LabelPrev.Text = "Prev Diff";
			this.LabelPrev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ButtonNext
			// 
			this.ButtonNext.Image = global::PersonalityEditor.Properties.Resources.resultset_next;
			this.ButtonNext.Location = new System.Drawing.Point(8, 40);
			this.ButtonNext.Name = "ButtonNext";
			this.ButtonNext.Size = new System.Drawing.Size(48, 32);
			this.ButtonNext.TabIndex = 1;
			this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
			// 
			// ButtonLast
			// 
			this.ButtonLast.Image = global::PersonalityEditor.Properties.Resources.resultset_last;
			this.ButtonLast.Location = new System.Drawing.Point(8, 96);
			this.ButtonLast.Name = "ButtonLast";
			this.ButtonLast.Size = new System.Drawing.Size(48, 32);
			this.ButtonLast.TabIndex = 3;
			this.ButtonLast.Click += new System.EventHandler(this.ButtonLast_Click);
			// 
			// ButtonPrev
			// 
			this.ButtonPrev.Image = global::PersonalityEditor.Properties.Resources.resultset_previous;
			this.ButtonPrev.Location = new System.Drawing.Point(72, 40);
			this.ButtonPrev.Name = "ButtonPrev";
			this.ButtonPrev.Size = new System.Drawing.Size(48, 32);
			this.ButtonPrev.TabIndex = 0;
			this.ButtonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
			// 
			// FormDiffMerge
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(528, 371);
			this.Controls.Add(this.PanelCenter);
			this.Controls.Add(this.PanelRight);
			this.Controls.Add(this.PanelLeft);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(536, 400);
			this.Name = "FormDiffMerge";
			this.ShowInTaskbar = false;
			this.Text = "Diff / Merge";
			this.Load += new System.EventHandler(this.FormDiffMerge_Load);
			this.Resize += new System.EventHandler(this.FormDiffMerge_Resize);
			this.PanelLeft.ResumeLayout(false);
			this.PanelLeft.PerformLayout();
			this.PanelRight.ResumeLayout(false);
			this.PanelRight.PerformLayout();
			this.PanelCenter.ResumeLayout(false);
			this.PanelMerge.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds tree nodes depth-first in collection order and tags each with its PersNode.
		/// Keeping that order is what lets ColorDiffs and GetMirrorNode pair nodes by position.
		/// </summary>
		private void CreateTree(PersNodeCollection pPers, TreeNodeCollection pTree)
		{
			TreeNode node;
			foreach (PersNode t in pPers)
			{
				node = new TreeNode(t.Name);
				node.Tag = t;
				GenFunctions.UpdateTreeNodeIcon(node);
				if (t is PersNodeStruct)
				{
					CreateTree(((PersNodeStruct)t).Children, node.Nodes);
				}

				pTree.Add(node);
			}
		}

		/// <summary>
		/// Walks both trees in pre-order together, pairing nodes by position rather than name, and
		/// colours each field pair that differs. Values are compared element by element: lengths 3
		/// and 3 differing at index 1 give one diff, while lengths 2 and 3 count as a diff without
		/// the loop. Struct nodes are never coloured. With an empty left tree it returns before the
		/// label is set.
		/// </summary>
		private void ColorDiffs()
		{
			if (TreeViewLeft.Nodes.Count == 0)
			{
				return;
			}

			_numDiffs = 0;
			TreeNode leftNode = TreeViewLeft.Nodes[0];
			TreeNode rightNode = TreeViewRight.Nodes[0];

			while (leftNode != null)
			{
				if (leftNode.Tag is PersNodeField)
				{
					PersNodeField lpers = (PersNodeField)leftNode.Tag;
					PersNodeField rpers = (PersNodeField)rightNode.Tag;
					if (lpers.Value.Length == rpers.Value.Length)
					{
						for (int i = 0; i < lpers.Value.Length; i++)
						{
							if (lpers.Value[i] != rpers.Value[i])
							{
								leftNode.BackColor = DiffColor;
								rightNode.BackColor = DiffColor;
								_numDiffs++;
								break;
							}
						}
					}
					else
					{
						leftNode.BackColor = DiffColor;
						rightNode.BackColor = DiffColor;
						_numDiffs++;
					}
				}

				leftNode = AdvanceNode(leftNode);
				rightNode = AdvanceNode(rightNode);
			}

			UpdateNumDiffsString();
		}

		private void UpdateNumDiffsString()
		{
			LabelDiffs.Text = _numDiffs.ToString() + " differences found!";
		}

		/// <summary>
		/// Pre-order successor: first child, otherwise the next sibling of the node or its nearest
		/// ancestor. For roots A{B,C} and D: B gives C, C climbs to A and gives D, and D gives
		/// null.
		/// </summary>
		private static TreeNode AdvanceNode(TreeNode pNode)
		{
			if (pNode == null)
			{
				return null;
			}

			if (pNode.FirstNode != null)
			{
				return pNode.FirstNode;
			}
			
			while (pNode != null && pNode.NextNode == null)
			{
				pNode = pNode.Parent;
			}

			return (pNode == null) ? null : pNode.NextNode;
		}

		/// <summary>
		/// Pre-order predecessor: the deepest last descendant of the previous sibling, otherwise
		/// the parent. With roots A{B,C} and D: D gives C, B gives A, and A gives null.
		/// </summary>
		private static TreeNode AdvanceNodeBack(TreeNode pNode)
		{
			if (pNode == null)
			{
				return null;
			}

			if (pNode.PrevNode != null)
			{
				pNode = pNode.PrevNode;
				while (pNode.Nodes.Count > 0)
				{
					pNode = pNode.LastNode;
				}

				return pNode;
			}
			else
			{
				return pNode.Parent;
			}
		}

		/// <summary>
		/// -1 until FormDiffMerge_Load records the centre width.
		/// </summary>
		private int _centerWidth = -1;
		private void FormDiffMerge_Resize(object pSender, EventArgs e)
		{
			// Splits the width left beside the fixed centre panel evenly. With the designer sizes,
			// (528 - 128) / 2 = 200 per side.
			// Until Load has taken the laid-out centre width, the side panels keep their own
			// (scaled) widths.
			if (_centerWidth < 0) return;
			// The centre panel is docked Fill, so it takes any odd pixel: at width 529 each side
			// gets (529 - 128) / 2 = 200 and the centre keeps 129.
			int sidewidth = (ClientSize.Width - _centerWidth) / 2;
			PanelLeft.Width = sidewidth;
			PanelRight.Width = sidewidth;
		}

		/// <summary>
		/// Setting ReadOnly in the constructor greys a TextBox. This restores the window background
		/// so both value boxes look like the tree panels.
		/// </summary>
		private void TextBoxVals_ReadOnlyChanged(object pSender, EventArgs e)
		{
			((TextBox)pSender).BackColor = SystemColors.Window;
		}

		/// <summary>
		/// Searches backward from the left selection. Selecting the hit raises AfterSelect, which
		/// mirrors it to the right tree. With no selection or no earlier diff, nothing changes.
		/// </summary>
		private void ButtonPrev_Click(object pSender, EventArgs e)
		{
			TreeNode node = AdvanceNodeBack(TreeViewLeft.SelectedNode);
			while (node != null)
			{
				if (node.BackColor == DiffColor)
				{
					TreeViewLeft.SelectedNode = node;
					return;
				}

				node = AdvanceNodeBack(node);
			}
		}

		/// <summary>
		/// Searches forward from the node after the current left selection. Only field nodes can
		/// carry DiffColor, so it stops only on fields.
		/// </summary>
		private void ButtonNext_Click(object pSender, EventArgs e)
		{
			TreeNode node = AdvanceNode(TreeViewLeft.SelectedNode);
			while (node != null)
			{
				if (node.BackColor == DiffColor)
				{
					TreeViewLeft.SelectedNode = node;
					return;
				}

				node = AdvanceNode(node);
			}
		}

		/// <summary>
		/// Starts at the first root node itself, so the very first node counts as a match.
		/// </summary>
		private void ButtonFirst_Click(object pSender, EventArgs e)
		{
			if (TreeViewLeft.Nodes.Count == 0)
			{
				return;
			}

			TreeNode node = TreeViewLeft.Nodes[0];
			while (node != null)
			{
				if (node.BackColor == DiffColor)
				{
					TreeViewLeft.SelectedNode = node;
					return;
				}

				node = AdvanceNode(node);
			}
		}

		/// <summary>
		/// Descends to the deepest last node, which comes last in pre-order, and then walks
		/// backward.
		/// </summary>
		private void ButtonLast_Click(object pSender, EventArgs e)
		{
			if (TreeViewLeft.Nodes.Count == 0)
			{
				return;
			}

			// first find very last node
			TreeNode node = TreeViewLeft.Nodes[TreeViewLeft.Nodes.Count - 1];
			while (node.Nodes.Count > 0)
			{
				node = node.LastNode;
			}

			while (node != null)
			{
				if (node.BackColor == DiffColor)
				{
					TreeViewLeft.SelectedNode = node;
					return;
				}

				node = AdvanceNodeBack(node);
			}
		}

		/// <summary>
		/// Copies the right value into the left field. The right selection mirrors the left one, so
		/// both selected nodes are the paired fields. Resetting both colours takes the pair out of
		/// navigation, and the buttons stay disabled until the next left selection.
		/// </summary>
		private void ButtonMergeLeft_Click(object pSender, EventArgs e)
		{
			if (TreeViewLeft.SelectedNode != null && TreeViewLeft.SelectedNode.BackColor == DiffColor)
			{
				PersNodeField left = (PersNodeField)TreeViewLeft.SelectedNode.Tag;
				PersNodeField right = (PersNodeField)TreeViewRight.SelectedNode.Tag;

				left.Value = right.Value;
				_numDiffs--;
				UpdateNumDiffsString();
				TextBoxLeftVal.Text = left.GetFormattedValue();

				TreeViewLeft.SelectedNode.BackColor = SystemColors.Window;
				TreeViewRight.SelectedNode.BackColor = SystemColors.Window;

				ButtonMergeLeft.Enabled = false;
				ButtonMergeRight.Enabled = false;

				_madeChanges = true;
			}
		}

		/// <summary>
		/// Copies the left value into the right field; otherwise the same steps as the left merge,
		/// keyed on the right tree's colour.
		/// </summary>
		private void ButtonMergeRight_Click(object pSender, EventArgs e)
		{
			if (TreeViewRight.SelectedNode != null && TreeViewRight.SelectedNode.BackColor == DiffColor)
			{
				PersNodeField left = (PersNodeField)TreeViewLeft.SelectedNode.Tag;
				PersNodeField right = (PersNodeField)TreeViewRight.SelectedNode.Tag;

				right.Value = left.Value;
				_numDiffs--;
				UpdateNumDiffsString();
				TextBoxRightVal.Text = right.GetFormattedValue();

				TreeViewLeft.SelectedNode.BackColor = SystemColors.Window;
				TreeViewRight.SelectedNode.BackColor = SystemColors.Window;

				ButtonMergeLeft.Enabled = false;
				ButtonMergeRight.Enabled = false;

				_madeChanges = true;
			}
		}

		/// <summary>
		/// After confirmation the caller reads AcceptedTree, which includes any values merged while
		/// the form was open.
		/// </summary>
		private void ButtonAcceptLeft_Click(object pSender, EventArgs e)
		{
			if (MessageBox.Show(this, "Warning: This will replace your current working values with those from the left-hand merge tree. Do you want to continue?", "Warning: Will Replace Values", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				DialogResult = DialogResult.OK;
				_acceptedTree = _leftTree;
				Close();
			}
		}

		private void ButtonAcceptRight_Click(object pSender, EventArgs e)
		{
			if (MessageBox.Show(this, "Warning: This will replace your current working values with those from the right-hand merge tree. Do you want to continue?", "Warning: Will Replace Values", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				DialogResult = DialogResult.OK;
				_acceptedTree = _rightTree;
				Close();
			}
		}

		/// <summary>
		/// Leaves AcceptedTree null, although merged values already sit in the trees' fields.
		/// </summary>
		private void ButtonCancel_Click(object pSender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Runs on direct left selections and on selections mirrored from the right, so it is the
		/// only handler that updates the merge buttons. Non-field nodes leave the previous value
		/// text in the box.
		/// </summary>
		private void TreeViewLeft_AfterSelect(object pSender, TreeViewEventArgs e)
		{
			if (!_skipMirrorSelection)
			{
				MirrorSelection(TreeViewLeft, TreeViewRight);
			}

			if (e.Node.Tag is PersNodeField)
			{
				TextBoxLeftVal.Text = ((PersNodeField)e.Node.Tag).GetFormattedValue();
			}

			ButtonMergeLeft.Enabled = e.Node.BackColor == DiffColor;
			ButtonMergeRight.Enabled = e.Node.BackColor == DiffColor;
		}

		/// <summary>
		/// The merge buttons are not set here: mirroring into the left tree runs the left handler,
		/// which sets them.
		/// </summary>
		private void TreeViewRight_AfterSelect(object pSender, TreeViewEventArgs e)
		{
			if (!_skipMirrorSelection)
			{
				MirrorSelection(TreeViewRight, TreeViewLeft);
			}

			if (e.Node.Tag is PersNodeField)
			{
				TextBoxRightVal.Text = ((PersNodeField)e.Node.Tag).GetFormattedValue();
			}
		}

		/// <summary>
		/// Records the index path from the root, then follows the same indexes in the mirror tree.
		/// A node at path [2,0] maps to pMirror.Nodes[2].Nodes[0]. An index that does not exist
		/// there throws and yields null. A null node gives an empty path and returns null.
		/// </summary>
		private static TreeNode GetMirrorNode(TreeNode pNode, TreeView pMirror)
		{
			try
			{
				ArrayList nodes = new ArrayList();
				while (pNode != null)
				{
					nodes.Insert(0, pNode);
					pNode = pNode.Parent;
				}

				TreeNodeCollection col = pMirror.Nodes;
				for (int i = 0; i < nodes.Count; i++)
				{
					pNode = col[((TreeNode)nodes[i]).Index];
					col = pNode.Nodes;
				}

				return pNode;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The flag is set only around the assignment, so later user selections on either side
		/// mirror again.
		/// </summary>
		private void MirrorSelection(TreeView pSelectedOn, TreeView pMirror)
		{
			TreeNode curNode = GetMirrorNode(pSelectedOn.SelectedNode, pMirror);
			if (curNode != null)
			{
				_skipMirrorSelection = true;
				pMirror.SelectedNode = curNode;
				_skipMirrorSelection = false;
			}
		}

		/// <summary>
		/// Selecting the first node fills the value boxes, sets the merge buttons and gives Next a
		/// starting point.
		/// </summary>
		private void FormDiffMerge_Load(object pSender, EventArgs e)
		{
			// Taken once the form is scaled and laid out, before any user resize, so
			// FormDiffMerge_Resize keeps the centre panel at this width.
			_centerWidth = PanelCenter.Width;
			if (TreeViewLeft.Nodes.Count > 0)
			{
				TreeViewLeft.SelectedNode = TreeViewLeft.Nodes[0];
			}
		}

		/// <summary>
		/// Keeps expansion matched so nodes at the same positions stay aligned in both views.
		/// </summary>
		private void TreeViewLeft_AfterCollapse(object pSender, TreeViewEventArgs e)
		{
			TreeNode node = GetMirrorNode(e.Node, TreeViewRight);
			if (node != null)
			{
				node.Collapse();
			}
		}

		private void TreeViewLeft_AfterExpand(object pSender, TreeViewEventArgs e)
		{
			TreeNode node = GetMirrorNode(e.Node, TreeViewRight);
			if (node != null)
			{
				node.Expand();
			}
		}

		private void TreeViewRight_AfterCollapse(object pSender, TreeViewEventArgs e)
		{
			TreeNode node = GetMirrorNode(e.Node, TreeViewLeft);
			if (node != null)
			{
				node.Collapse();
			}
		}

		private void TreeViewRight_AfterExpand(object pSender, TreeViewEventArgs e)
		{
			TreeNode node = GetMirrorNode(e.Node, TreeViewLeft);
			if (node != null)
			{
				node.Expand();
			}
		}

		/// <summary>
		/// Copies the position to the right tree, then sets the flag so the next scroll call
		/// returns without copying the position back.
		/// </summary>
		private void TreeViewLeft_ScrolledH(object pSender, EventArgs e)
		{
			if (_ignoreNextScrollEvent)
			{
				_ignoreNextScrollEvent = false;
				return;
			}

			TreeViewRight.ScrollPosH = TreeViewLeft.ScrollPosH;
			_ignoreNextScrollEvent = true;
		}

		/// <summary>
		/// Same scheme as the horizontal handler, for vertical position.
		/// </summary>
		private void TreeViewLeft_ScrolledV(object pSender, EventArgs e)
		{
			if (_ignoreNextScrollEvent)
			{
				_ignoreNextScrollEvent = false;
				return;
			}

			TreeViewRight.ScrollPosV = TreeViewLeft.ScrollPosV;
			_ignoreNextScrollEvent = true;
		}

		/// <summary>
		/// Copies the right tree's horizontal position to the left, using the same shared flag.
		/// </summary>
		private void TreeViewRight_ScrolledH(object pSender, EventArgs e)
		{
			if (_ignoreNextScrollEvent)
			{
				_ignoreNextScrollEvent = false;
				return;
			}

			TreeViewLeft.ScrollPosH = TreeViewRight.ScrollPosH;
			_ignoreNextScrollEvent = true;
		}

		/// <summary>
		/// Copies the right tree's vertical position to the left, using the same shared flag.
		/// </summary>
		private void TreeViewRight_ScrolledV(object pSender, EventArgs e)
		{
			if (_ignoreNextScrollEvent)
			{
				_ignoreNextScrollEvent = false;
				return;
			}

			TreeViewLeft.ScrollPosV = TreeViewRight.ScrollPosV;
			_ignoreNextScrollEvent = true;
		}
	}
}

namespace PersonalityEditor
{
    partial class FormDiffProfile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiffProfile));
            this.tscMain = new System.Windows.Forms.ToolStripContainer();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitLeft = new System.Windows.Forms.SplitContainer();
            this.treeLeft = new PersonalityEditor.ScrollableTreeView();
            this.contLeft = new PersonalityEditor.TkFieldContainer();
            this.lblOffsetLeft = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.splitRight = new System.Windows.Forms.SplitContainer();
            this.treeRight = new PersonalityEditor.ScrollableTreeView();
            this.contRight = new PersonalityEditor.TkFieldContainer();
            this.lblOffsetRight = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.toolDiff = new System.Windows.Forms.ToolStrip();
            this.btnPrev = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFind = new System.Windows.Forms.ToolStripButton();
            this.tscMain.ContentPanel.SuspendLayout();
            this.tscMain.TopToolStripPanel.SuspendLayout();
            this.tscMain.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitLeft.Panel1.SuspendLayout();
            this.splitLeft.Panel2.SuspendLayout();
            this.splitLeft.SuspendLayout();
            this.splitRight.Panel1.SuspendLayout();
            this.splitRight.Panel2.SuspendLayout();
            this.splitRight.SuspendLayout();
            this.toolDiff.SuspendLayout();
            this.SuspendLayout();
            // 
            // tscMain
            // 
            // 
            // tscMain.ContentPanel
            // 
            this.tscMain.ContentPanel.Controls.Add(this.splitMain);
            this.tscMain.ContentPanel.Size = new System.Drawing.Size(938, 579);
            this.tscMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tscMain.Location = new System.Drawing.Point(0, 0);
            this.tscMain.Name = "tscMain";
            this.tscMain.Size = new System.Drawing.Size(938, 604);
            this.tscMain.TabIndex = 2;
            this.tscMain.Text = "toolStripContainer1";
            // 
            // tscMain.TopToolStripPanel
            // 
            this.tscMain.TopToolStripPanel.Controls.Add(this.toolDiff);
            // 
            // splitMain
            // 
            this.splitMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.splitLeft);
            this.splitMain.Panel1.Controls.Add(this.lblLeft);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitRight);
            this.splitMain.Panel2.Controls.Add(this.lblRight);
            this.splitMain.Size = new System.Drawing.Size(938, 579);
            this.splitMain.SplitterDistance = 448;
            this.splitMain.SplitterWidth = 42;
            this.splitMain.TabIndex = 0;
            // 
            // splitLeft
            // 
            this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLeft.Location = new System.Drawing.Point(0, 16);
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitLeft.Panel1
            // 
            this.splitLeft.Panel1.Controls.Add(this.treeLeft);
            // 
            // splitLeft.Panel2
            // 
            this.splitLeft.Panel2.Controls.Add(this.contLeft);
            this.splitLeft.Panel2.Controls.Add(this.lblOffsetLeft);
            this.splitLeft.Size = new System.Drawing.Size(448, 563);
            this.splitLeft.SplitterDistance = 435;
            this.splitLeft.SplitterWidth = 8;
            this.splitLeft.TabIndex = 2;
            this.splitLeft.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitLeft_SplitterMoved);
            // 
            // treeLeft
            // 
            this.treeLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLeft.FullRowSelect = true;
            this.treeLeft.HideSelection = false;
            this.treeLeft.Location = new System.Drawing.Point(0, 0);
            this.treeLeft.Name = "treeLeft";
            this.treeLeft.ScrollPosH = 0;
            this.treeLeft.ScrollPosV = 0;
            this.treeLeft.Size = new System.Drawing.Size(448, 435);
            this.treeLeft.TabIndex = 1;
            this.treeLeft.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeLeft_AfterCollapse);
            this.treeLeft.Enter += new System.EventHandler(this.treeLeft_Enter);
            this.treeLeft.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeLeft_AfterSelect);
            this.treeLeft.ScrolledH += new System.EventHandler(this.treeLeft_ScrolledH);
            this.treeLeft.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeLeft_AfterExpand);
            this.treeLeft.ScrolledV += new System.EventHandler(this.treeLeft_ScrolledV);
            // 
            // contLeft
            // 
            this.contLeft.AutoScroll = true;
            this.contLeft.BackColor = System.Drawing.SystemColors.Control;
            this.contLeft.ContentsEnabled = false;
            this.contLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contLeft.Location = new System.Drawing.Point(0, 15);
            this.contLeft.Name = "contLeft";
            this.contLeft.Size = new System.Drawing.Size(448, 105);
            this.contLeft.TabIndex = 0;
            this.contLeft.Text = "tkFieldContainer1";
            // 
            // lblOffsetLeft
            // 
            this.lblOffsetLeft.BackColor = System.Drawing.SystemColors.Control;
            this.lblOffsetLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOffsetLeft.Location = new System.Drawing.Point(0, 0);
            this.lblOffsetLeft.Name = "lblOffsetLeft";
            this.lblOffsetLeft.Size = new System.Drawing.Size(448, 15);
            this.lblOffsetLeft.TabIndex = 1;
            this.lblOffsetLeft.Text = "Left Offset";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoEllipsis = true;
            this.lblLeft.BackColor = System.Drawing.Color.FromArgb(224, 224, 255);
            this.lblLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(448, 16);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Text = "Left File";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitRight
            // 
            this.splitRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRight.Location = new System.Drawing.Point(0, 16);
            this.splitRight.Name = "splitRight";
            this.splitRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitRight.Panel1
            // 
            this.splitRight.Panel1.Controls.Add(this.treeRight);
            // 
            // splitRight.Panel2
            // 
            this.splitRight.Panel2.Controls.Add(this.contRight);
            this.splitRight.Panel2.Controls.Add(this.lblOffsetRight);
            this.splitRight.Size = new System.Drawing.Size(448, 563);
            this.splitRight.SplitterDistance = 435;
            this.splitRight.SplitterWidth = 8;
            this.splitRight.TabIndex = 4;
            this.splitRight.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitRight_SplitterMoved);
            // 
            // treeRight
            // 
            this.treeRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeRight.FullRowSelect = true;
            this.treeRight.HideSelection = false;
            this.treeRight.Location = new System.Drawing.Point(0, 0);
            this.treeRight.Name = "treeRight";
            this.treeRight.ScrollPosH = 0;
            this.treeRight.ScrollPosV = 0;
            this.treeRight.Size = new System.Drawing.Size(448, 435);
            this.treeRight.TabIndex = 2;
            this.treeRight.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeRight_AfterCollapse);
            this.treeRight.Enter += new System.EventHandler(this.treeRight_Enter);
            this.treeRight.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRight_AfterSelect);
            this.treeRight.ScrolledH += new System.EventHandler(this.treeRight_ScrolledH);
            this.treeRight.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeRight_AfterExpand);
            this.treeRight.ScrolledV += new System.EventHandler(this.treeRight_ScrolledV);
            // 
            // contRight
            // 
            this.contRight.AutoScroll = true;
            this.contRight.BackColor = System.Drawing.SystemColors.Control;
            this.contRight.ContentsEnabled = false;
            this.contRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contRight.Location = new System.Drawing.Point(0, 13);
            this.contRight.Name = "contRight";
            this.contRight.Size = new System.Drawing.Size(448, 107);
            this.contRight.TabIndex = 3;
            this.contRight.Text = "tkFieldContainer2";
            // 
            // lblOffsetRight
            // 
            this.lblOffsetRight.BackColor = System.Drawing.SystemColors.Control;
            this.lblOffsetRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOffsetRight.Location = new System.Drawing.Point(0, 0);
            this.lblOffsetRight.Name = "lblOffsetRight";
            this.lblOffsetRight.Size = new System.Drawing.Size(448, 13);
            this.lblOffsetRight.TabIndex = 1;
            this.lblOffsetRight.Text = "Right Offset";
            // 
            // lblRight
            // 
            this.lblRight.AutoEllipsis = true;
            this.lblRight.BackColor = System.Drawing.Color.FromArgb(224, 255, 224);
            this.lblRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRight.Location = new System.Drawing.Point(0, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(448, 16);
            this.lblRight.TabIndex = 1;
            this.lblRight.Text = "Right File";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolDiff
            // 
            this.toolDiff.Dock = System.Windows.Forms.DockStyle.None;
            this.toolDiff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrev,
            this.btnNext,
            this.toolStripSeparator1,
            this.btnFind});
            this.toolDiff.Location = new System.Drawing.Point(3, 0);
            this.toolDiff.Name = "toolDiff";
            this.toolDiff.Size = new System.Drawing.Size(87, 25);
            this.toolDiff.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrev.Image = global::PersonalityEditor.Properties.Resources.arrow_left;
            this.btnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(23, 22);
            this.btnPrev.Text = "Previous Diff";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = global::PersonalityEditor.Properties.Resources.arrow_right;
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = "Next Diff";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFind
            // 
            this.btnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFind.Image = global::PersonalityEditor.Properties.Resources.find;
            this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(23, 22);
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // FormDiffProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 604);
            this.Controls.Add(this.tscMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDiffProfile";
            this.Text = "FormDiffProfile";
            this.Load += new System.EventHandler(this.FormDiffProfile_Load);
            this.tscMain.ContentPanel.ResumeLayout(false);
            this.tscMain.TopToolStripPanel.ResumeLayout(false);
            this.tscMain.TopToolStripPanel.PerformLayout();
            this.tscMain.ResumeLayout(false);
            this.tscMain.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitLeft.Panel1.ResumeLayout(false);
            this.splitLeft.Panel2.ResumeLayout(false);
            this.splitLeft.ResumeLayout(false);
            this.splitRight.Panel1.ResumeLayout(false);
            this.splitRight.Panel2.ResumeLayout(false);
            this.splitRight.ResumeLayout(false);
            this.toolDiff.ResumeLayout(false);
            this.toolDiff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer tscMain;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.ToolStrip toolDiff;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblRight;
        private ScrollableTreeView treeLeft;
        private ScrollableTreeView treeRight;
        private System.Windows.Forms.ToolStripButton btnPrev;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnFind;
        private TkFieldContainer contLeft;
        private TkFieldContainer contRight;
        private System.Windows.Forms.SplitContainer splitLeft;
        private System.Windows.Forms.SplitContainer splitRight;
        private System.Windows.Forms.Label lblOffsetLeft;
        private System.Windows.Forms.Label lblOffsetRight;
    }
}

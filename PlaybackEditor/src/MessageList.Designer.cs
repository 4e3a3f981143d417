namespace PlaybackEditor
{
    partial class MessageList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExpandSelected;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCollapseSelected;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectNone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectIgnored;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectNonIgnored;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem selectRequestsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectResponsesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAutonomousToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem selectAllGetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllActionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenuItem;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExpandSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCollapseSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator0 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSelectIgnored = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectNonIgnored = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectRequestsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectResponsesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAutonomousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllGetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllActionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExpandSelected,
            this.toolStripMenuItemCollapseSelected,
            this.toolStripSeparator0,
            this.toolStripMenuItemSelectAll,
            this.toolStripMenuItemSelectNone,
            this.toolStripSeparator1,
            this.toolStripMenuItemSelectIgnored,
            this.toolStripMenuItemSelectNonIgnored,
            this.toolStripSeparator2,
            this.selectRequestsToolStripMenuItem,
            this.selectResponsesToolStripMenuItem,
            this.selectAutonomousToolStripMenuItem,
            this.toolStripSeparator3,
            this.selectAllGetsToolStripMenuItem,
            this.selectAllActionsToolStripMenuItem,
            this.toolStripSeparator4,
            this.invertSelectionToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(212, 320);
            // 
            // toolStripMenuItemExpandSelected
            // 
            this.toolStripMenuItemExpandSelected.Name = "toolStripMenuItemExpandSelected";
            this.toolStripMenuItemExpandSelected.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemExpandSelected.Text = "Expand Selected";
            this.toolStripMenuItemExpandSelected.Click += new System.EventHandler(this.toolStripMenuItemExpandSelected_Click);
            // 
            // toolStripMenuItemCollapseSelected
            // 
            this.toolStripMenuItemCollapseSelected.Name = "toolStripMenuItemCollapseSelected";
            this.toolStripMenuItemCollapseSelected.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemCollapseSelected.Text = "Collapse Selected";
            this.toolStripMenuItemCollapseSelected.Click += new System.EventHandler(this.toolStripMenuItemCollapseSelected_Click);
            // 
            // toolStripSeparator0
            // 
            this.toolStripSeparator0.Name = "toolStripSeparator0";
            this.toolStripSeparator0.Size = new System.Drawing.Size(208, 6);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemSelectAll.Text = "Select All";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // toolStripMenuItemSelectNone
            // 
            this.toolStripMenuItemSelectNone.Name = "toolStripMenuItemSelectNone";
            this.toolStripMenuItemSelectNone.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.A)));
            this.toolStripMenuItemSelectNone.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemSelectNone.Text = "Select None";
            this.toolStripMenuItemSelectNone.Click += new System.EventHandler(this.toolStripMenuItemSelectNone_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // toolStripMenuItemSelectIgnored
            // 
            this.toolStripMenuItemSelectIgnored.Name = "toolStripMenuItemSelectIgnored";
            this.toolStripMenuItemSelectIgnored.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemSelectIgnored.Text = "Select Ignored";
            this.toolStripMenuItemSelectIgnored.Click += new System.EventHandler(this.toolStripMenuItemSelectIgnored_Click);
            // 
            // toolStripMenuItemSelectNonIgnored
            // 
            this.toolStripMenuItemSelectNonIgnored.Name = "toolStripMenuItemSelectNonIgnored";
            this.toolStripMenuItemSelectNonIgnored.Size = new System.Drawing.Size(211, 22);
            this.toolStripMenuItemSelectNonIgnored.Text = "Select Non-Ignored";
            this.toolStripMenuItemSelectNonIgnored.Click += new System.EventHandler(this.toolStripMenuItemSelectNonIgnored_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // selectRequestsToolStripMenuItem
            // 
            this.selectRequestsToolStripMenuItem.Name = "selectRequestsToolStripMenuItem";
            this.selectRequestsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectRequestsToolStripMenuItem.Text = "Select Requests";
            this.selectRequestsToolStripMenuItem.Click += new System.EventHandler(this.selectRequestsToolStripMenuItem_Click);
            // 
            // selectResponsesToolStripMenuItem
            // 
            this.selectResponsesToolStripMenuItem.Name = "selectResponsesToolStripMenuItem";
            this.selectResponsesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectResponsesToolStripMenuItem.Text = "Select Responses";
            this.selectResponsesToolStripMenuItem.Click += new System.EventHandler(this.selectResponsesToolStripMenuItem_Click);
            // 
            // selectAutonomousToolStripMenuItem
            // 
            this.selectAutonomousToolStripMenuItem.Name = "selectAutonomousToolStripMenuItem";
            this.selectAutonomousToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectAutonomousToolStripMenuItem.Text = "Select Autonomous";
            this.selectAutonomousToolStripMenuItem.Click += new System.EventHandler(this.selectAutonomousToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(208, 6);
            // 
            // selectAllGetsToolStripMenuItem
            // 
            this.selectAllGetsToolStripMenuItem.Name = "selectAllGetsToolStripMenuItem";
            this.selectAllGetsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectAllGetsToolStripMenuItem.Text = "Select All Get Messages";
            this.selectAllGetsToolStripMenuItem.Click += new System.EventHandler(this.selectAllGetsToolStripMenuItem_Click);
            // 
            // selectAllActionsToolStripMenuItem
            // 
            this.selectAllActionsToolStripMenuItem.Name = "selectAllActionsToolStripMenuItem";
            this.selectAllActionsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectAllActionsToolStripMenuItem.Text = "Select All Action Messages";
            this.selectAllActionsToolStripMenuItem.Click += new System.EventHandler(this.selectAllActionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(208, 6);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // MessageList
            // 
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "MessageList";
            this.Size = new System.Drawing.Size(327, 295);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

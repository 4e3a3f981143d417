namespace PcHostGui
{
    partial class MultiDeviceSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDeviceSelector));
            this.cxtMnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelNone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelLinksPerOnu = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListMain = new System.Windows.Forms.ImageList(this.components);
            this.treeViewMain = new Utilities.MultiSelectTreeView();
            this.cxtMnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMnuMain
            // 
            this.cxtMnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelAll,
            this.mnuSelNone,
            this.mnuSelLinksPerOnu});
            this.cxtMnuMain.Name = "_cxtMnuList";
            this.cxtMnuMain.Size = new System.Drawing.Size(217, 70);
            // 
            // mnuSelAll
            // 
            this.mnuSelAll.Name = "mnuSelAll";
            this.mnuSelAll.Size = new System.Drawing.Size(216, 22);
            this.mnuSelAll.Text = "Select &All";
            this.mnuSelAll.Click += new System.EventHandler(this.mnuSelAll_Click);
            // 
            // mnuSelNone
            // 
            this.mnuSelNone.Name = "mnuSelNone";
            this.mnuSelNone.Size = new System.Drawing.Size(216, 22);
            this.mnuSelNone.Text = "Select &None";
            this.mnuSelNone.Click += new System.EventHandler(this.mnuSelNone_Click);
            // 
            // mnuSelLinksPerOnu
            // 
            this.mnuSelLinksPerOnu.Name = "mnuSelLinksPerOnu";
            this.mnuSelLinksPerOnu.Size = new System.Drawing.Size(216, 22);
            this.mnuSelLinksPerOnu.Text = "Select Link Range on Each ONU";
            // 
            // imgListMain
            // 
            this.imgListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMain.ImageStream")));
            this.imgListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMain.Images.SetKeyName(0, "olt.ico");
            this.imgListMain.Images.SetKeyName(1, "onu.ico");
            this.imgListMain.Images.SetKeyName(2, "link.ico");
            this.imgListMain.Images.SetKeyName(3, "info.ico");
            // 
            // treeViewMain
            // 
            this.treeViewMain.ContextMenuStrip = this.cxtMnuMain;
            this.treeViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMain.ImageIndex = 0;
            this.treeViewMain.ImageList = this.imgListMain;
            this.treeViewMain.Location = new System.Drawing.Point(0, 0);
            this.treeViewMain.Name = "treeViewMain";
            this.treeViewMain.SelectedImageIndex = 0;
            this.treeViewMain.ShowRootLines = false;
            this.treeViewMain.Size = new System.Drawing.Size(320, 320);
            this.treeViewMain.TabIndex = 0;
            this.treeViewMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMain_AfterSelect);
            this.treeViewMain.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMain_BeforeSelect);
            // 
            // MultiDeviceSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.treeViewMain);
            this.Name = "MultiDeviceSelector";
            this.Size = new System.Drawing.Size(320, 320);
            this.cxtMnuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Utilities.MultiSelectTreeView treeViewMain;
        private System.Windows.Forms.ContextMenuStrip cxtMnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSelAll;
        private System.Windows.Forms.ToolStripMenuItem mnuSelNone;
        private System.Windows.Forms.ImageList imgListMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSelLinksPerOnu;
    }
}

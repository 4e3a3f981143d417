namespace SharedControls
{
    partial class MessageSelector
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeBoxMain = new SharedControls.TreeBox();
            this.txtSearch = new Utilities.SelfLabelTextBox();
            this.SuspendLayout();
            // 
            // treeBoxMain
            // 
            this.treeBoxMain.BackColor = System.Drawing.Color.White;
            this.treeBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBoxMain.IntegralHeight = false;
            this.treeBoxMain.ItemHeight = 16;
            this.treeBoxMain.Location = new System.Drawing.Point(0, 0);
            this.treeBoxMain.Name = "treeBoxMain";
            this.treeBoxMain.RowBackColor1 = System.Drawing.Color.FromArgb(252, 252, 252);
            this.treeBoxMain.RowBackColor2 = System.Drawing.Color.FromArgb(240, 240, 240);
            this.treeBoxMain.SelectionBackColor = System.Drawing.Color.LightGray;
            this.treeBoxMain.SelectionForeColor = System.Drawing.Color.DarkGray;
            this.treeBoxMain.Size = new System.Drawing.Size(177, 181);
            this.treeBoxMain.TabIndex = 0;
            this.treeBoxMain.SelectionReallyChanged += new SharedControls.TreeBox.SelectionReallyChangedHandler(this.treeBoxMain_SelectionReallyChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSearch.Label = "Enter a filter here";
            this.txtSearch.Location = new System.Drawing.Point(0, 181);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(177, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // MessageSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.treeBoxMain);
            this.Controls.Add(this.txtSearch);
            this.MinimumSize = new System.Drawing.Size(149, 201);
            this.Name = "MessageSelector";
            this.Size = new System.Drawing.Size(177, 201);
            this.Load += new System.EventHandler(this.MessageSelector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SharedControls.TreeBox treeBoxMain;
        private Utilities.SelfLabelTextBox txtSearch;
    }
}

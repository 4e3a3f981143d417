namespace PlaybackEditor
{
    partial class MessageTreeDiff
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
            this.treeViewDiff = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeViewDiff
            // 
            this.treeViewDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDiff.Location = new System.Drawing.Point(0, 0);
            this.treeViewDiff.Name = "treeViewDiff";
            this.treeViewDiff.Size = new System.Drawing.Size(150, 150);
            this.treeViewDiff.TabIndex = 0;
            // 
            // MessageTreeDiff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewDiff);
            this.Name = "MessageTreeDiff";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewDiff;
    }
}

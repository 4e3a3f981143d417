namespace PcHostGui.Panels.Domain_Panels
{
    partial class DomainSelectorsPanel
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
            this.multiVidSelectorMain = new PcHostGui.Panels.Common_Controls.MultiVidSelectorControl();
            this.lblSelectors = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // multiVidSelectorMain
            // 
            this.multiVidSelectorMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiVidSelectorMain.Location = new System.Drawing.Point(10, 23);
            this.multiVidSelectorMain.Name = "multiVidSelectorMain";
            this.multiVidSelectorMain.Size = new System.Drawing.Size(314, 148);
            this.multiVidSelectorMain.TabIndex = 0;
            // 
            // lblSelectors
            // 
            this.lblSelectors.AutoSize = true;
            this.lblSelectors.Location = new System.Drawing.Point(7, 7);
            this.lblSelectors.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSelectors.Name = "lblSelectors";
            this.lblSelectors.Size = new System.Drawing.Size(125, 13);
            this.lblSelectors.TabIndex = 0;
            this.lblSelectors.Text = "Domain Selectors (VIDs):";
            // 
            // DomainSelectorsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.multiVidSelectorMain);
            this.Controls.Add(this.lblSelectors);
            this.Name = "DomainSelectorsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(331, 178);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common_Controls.MultiVidSelectorControl multiVidSelectorMain;
        private System.Windows.Forms.Label lblSelectors;

    }
}

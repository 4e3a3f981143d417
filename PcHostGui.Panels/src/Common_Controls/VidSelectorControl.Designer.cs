namespace PcHostGui.Panels.Common_Controls
{
    partial class VidSelectorControl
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
            this.elemHostMain = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elemHostMain
            // 
            this.elemHostMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elemHostMain.Location = new System.Drawing.Point(0, 0);
            this.elemHostMain.Name = "elemHostMain";
            this.elemHostMain.Size = new System.Drawing.Size(301, 43);
            this.elemHostMain.TabIndex = 0;
            this.elemHostMain.Child = null;
            // 
            // VidSelectorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.elemHostMain);
            this.MaximumSize = new System.Drawing.Size(301, 43);
            this.MinimumSize = new System.Drawing.Size(301, 43);
            this.Name = "VidSelectorControl";
            this.Size = new System.Drawing.Size(301, 43);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost elemHostMain;

    }
}

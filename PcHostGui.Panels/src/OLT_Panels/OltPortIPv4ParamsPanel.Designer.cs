namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltPortIPv4ParamsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            Utilities.IpAddress ipAddress1 = new Utilities.IpAddress();
            Utilities.IpAddress ipAddress2 = new Utilities.IpAddress();
            Utilities.IpAddress ipAddress3 = new Utilities.IpAddress();
            this.ipSA = new Utilities.CompactIpV4Control();
            this.lblSA = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ipSA
            // 
            this.ipSA.Location = new System.Drawing.Point(168, 4);
            this.ipSA.Name = "ipSA";
            this.ipSA.Size = new System.Drawing.Size(100, 20);
            this.ipSA.TabIndex = 0;
            ipAddress1.Address = ((uint)(0u));
            this.ipSA.Value = ipAddress1;
            this.ipSA.ValueChanged += new System.EventHandler(this.ipSA_ValueChanged);
            // 
            // lblSA
            // 
            this.lblSA.AutoSize = true;
            this.lblSA.Location = new System.Drawing.Point(7, 7);
            this.lblSA.Name = "lblSA";
            this.lblSA.Size = new System.Drawing.Size(110, 13);
            this.lblSA.TabIndex = 0;
            this.lblSA.Text = "IPv4 Source Address:";
            // 
            // OltPortIPv4ParamsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSA);
            this.Controls.Add(this.ipSA);
            this.Name = "OltPortIPv4ParamsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(488, 326);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Utilities.CompactIpV4Control ipSA;
        private System.Windows.Forms.Label lblSA;
    }
}

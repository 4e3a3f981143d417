namespace PcHostGui.Panels.Common_Panels
{
    partial class PortLoopbackPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LabelLocation;
        private System.Windows.Forms.RadioButton RadioBoxMac;
        private System.Windows.Forms.RadioButton RadioBoxPhy;
        private System.Windows.Forms.Label LabelDirection;
        private System.Windows.Forms.RadioButton RadioBoxUpToDown;
        private System.Windows.Forms.RadioButton RadioBoxDownToUp;
        private System.Windows.Forms.Button ButtonLoopback;
        private System.Windows.Forms.Label LabelStatus;
        private System.Windows.Forms.Panel PanelDirection;
        private System.Windows.Forms.RadioButton RadioBoxCrossNni;
        private System.Windows.Forms.Panel PanelLocation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabelLocation = new System.Windows.Forms.Label();
            this.RadioBoxMac = new System.Windows.Forms.RadioButton();
            this.RadioBoxPhy = new System.Windows.Forms.RadioButton();
            this.LabelDirection = new System.Windows.Forms.Label();
            this.RadioBoxUpToDown = new System.Windows.Forms.RadioButton();
            this.RadioBoxDownToUp = new System.Windows.Forms.RadioButton();
            this.ButtonLoopback = new System.Windows.Forms.Button();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.PanelDirection = new System.Windows.Forms.Panel();
            this.PanelLocation = new System.Windows.Forms.Panel();
            this.RadioBoxCrossNni = new System.Windows.Forms.RadioButton();
            this.PanelDirection.SuspendLayout();
            this.PanelLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelLocation
            // 
            this.LabelLocation.AutoSize = true;
            this.LabelLocation.Location = new System.Drawing.Point(0, 5);
            this.LabelLocation.Name = "LabelLocation";
            this.LabelLocation.Size = new System.Drawing.Size(51, 13);
            this.LabelLocation.TabIndex = 0;
            this.LabelLocation.Text = "Location:";
            // 
            // RadioBoxMac
            // 
            this.RadioBoxMac.AutoSize = true;
            this.RadioBoxMac.Checked = true;
            this.RadioBoxMac.Location = new System.Drawing.Point(64, 3);
            this.RadioBoxMac.Name = "RadioBoxMac";
            this.RadioBoxMac.Size = new System.Drawing.Size(48, 17);
            this.RadioBoxMac.TabIndex = 0;
            this.RadioBoxMac.TabStop = true;
            this.RadioBoxMac.Text = "MAC";
            // 
            // RadioBoxPhy
            // 
            this.RadioBoxPhy.AutoSize = true;
            this.RadioBoxPhy.Location = new System.Drawing.Point(120, 3);
            this.RadioBoxPhy.Name = "RadioBoxPhy";
            this.RadioBoxPhy.Size = new System.Drawing.Size(47, 17);
            this.RadioBoxPhy.TabIndex = 1;
            this.RadioBoxPhy.Text = "PHY";
            // 
            // LabelDirection
            // 
            this.LabelDirection.AutoSize = true;
            this.LabelDirection.Location = new System.Drawing.Point(0, 4);
            this.LabelDirection.Name = "LabelDirection";
            this.LabelDirection.Size = new System.Drawing.Size(52, 13);
            this.LabelDirection.TabIndex = 0;
            this.LabelDirection.Text = "Direction:";
            // 
            // RadioBoxUpToDown
            // 
            this.RadioBoxUpToDown.AutoSize = true;
            this.RadioBoxUpToDown.Location = new System.Drawing.Point(64, 2);
            this.RadioBoxUpToDown.Name = "RadioBoxUpToDown";
            this.RadioBoxUpToDown.Size = new System.Drawing.Size(144, 17);
            this.RadioBoxUpToDown.TabIndex = 0;
            this.RadioBoxUpToDown.Text = "Upstream to Downstream";
            // 
            // RadioBoxDownToUp
            // 
            this.RadioBoxDownToUp.AutoSize = true;
            this.RadioBoxDownToUp.Checked = true;
            this.RadioBoxDownToUp.Location = new System.Drawing.Point(64, 22);
            this.RadioBoxDownToUp.Name = "RadioBoxDownToUp";
            this.RadioBoxDownToUp.Size = new System.Drawing.Size(144, 17);
            this.RadioBoxDownToUp.TabIndex = 1;
            this.RadioBoxDownToUp.Text = "Downstream to Upstream";
            // 
            // ButtonLoopback
            // 
            this.ButtonLoopback.Location = new System.Drawing.Point(8, 124);
            this.ButtonLoopback.Name = "ButtonLoopback";
            this.ButtonLoopback.Size = new System.Drawing.Size(112, 23);
            this.ButtonLoopback.TabIndex = 3;
            this.ButtonLoopback.Text = "Enable Loopback";
            this.ButtonLoopback.Click += new System.EventHandler(this.ButtonLoopback_Click);
            // 
            // LabelStatus
            // 
            this.LabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelStatus.Location = new System.Drawing.Point(8, 8);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(144, 20);
            this.LabelStatus.TabIndex = 0;
            this.LabelStatus.Text = "Loopback is Disabled";
            this.LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelDirection
            // 
            this.PanelDirection.Controls.Add(this.RadioBoxCrossNni);
            this.PanelDirection.Controls.Add(this.RadioBoxDownToUp);
            this.PanelDirection.Controls.Add(this.LabelDirection);
            this.PanelDirection.Controls.Add(this.RadioBoxUpToDown);
            this.PanelDirection.Location = new System.Drawing.Point(8, 56);
            this.PanelDirection.Name = "PanelDirection";
            this.PanelDirection.Size = new System.Drawing.Size(280, 62);
            this.PanelDirection.TabIndex = 2;
            // 
            // PanelLocation
            // 
            this.PanelLocation.Controls.Add(this.LabelLocation);
            this.PanelLocation.Controls.Add(this.RadioBoxPhy);
            this.PanelLocation.Controls.Add(this.RadioBoxMac);
            this.PanelLocation.Location = new System.Drawing.Point(8, 32);
            this.PanelLocation.Name = "PanelLocation";
            this.PanelLocation.Size = new System.Drawing.Size(280, 24);
            this.PanelLocation.TabIndex = 1;
            // 
            // RadioBoxCrossNni
            // 
            this.RadioBoxCrossNni.AutoSize = true;
            this.RadioBoxCrossNni.Location = new System.Drawing.Point(64, 42);
            this.RadioBoxCrossNni.Name = "RadioBoxCrossNni";
            this.RadioBoxCrossNni.Size = new System.Drawing.Size(106, 17);
            this.RadioBoxCrossNni.TabIndex = 2;
            this.RadioBoxCrossNni.Text = "Across NNI Ports";
            // 
            // PortLoopbackPanel
            // 
            this.Controls.Add(this.PanelLocation);
            this.Controls.Add(this.PanelDirection);
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.ButtonLoopback);
            this.Name = "PortLoopbackPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.Load += new System.EventHandler(this.PortLoopbackPanel_Load);
            this.PanelDirection.ResumeLayout(false);
            this.PanelDirection.PerformLayout();
            this.PanelLocation.ResumeLayout(false);
            this.PanelLocation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

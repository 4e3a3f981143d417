namespace PcHostGui.Panels.Common_Controls
{
    partial class IPv6BindingCreationControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDest = new System.Windows.Forms.Label();
            this.lblDuid = new System.Windows.Forms.Label();
            this.txtDuid = new System.Windows.Forms.TextBox();
            this.lblIPAddr = new System.Windows.Forms.Label();
            this.ipAddr = new Utilities.CompactIPv6Control();
            this.lblLinkMac = new System.Windows.Forms.Label();
            this.macLinkMac = new Utilities.MacAddrControl();
            this.lblForwardingMac = new System.Windows.Forms.Label();
            this.macForwardingMac = new Utilities.MacAddrControl();
            this.lblValidLifetime = new System.Windows.Forms.Label();
            this.numValidLifetime = new System.Windows.Forms.NumericUpDown();
            this.lblLeaseAge = new System.Windows.Forms.Label();
            this.numLeaseAge = new System.Windows.Forms.NumericUpDown();
            this.numDestID = new System.Windows.Forms.NumericUpDown();
            this.numPrefix = new System.Windows.Forms.NumericUpDown();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.lblPrefixHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numValidLifetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeaseAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDestID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrefix)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDest
            // 
            this.lblDest.AutoSize = true;
            this.lblDest.Location = new System.Drawing.Point(7, 10);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(32, 13);
            this.lblDest.TabIndex = 0;
            this.lblDest.Text = "Dest:";
            // 
            // lblDuid
            // 
            this.lblDuid.AutoSize = true;
            this.lblDuid.Location = new System.Drawing.Point(7, 37);
            this.lblDuid.Name = "lblDuid";
            this.lblDuid.Size = new System.Drawing.Size(37, 13);
            this.lblDuid.TabIndex = 0;
            this.lblDuid.Text = "DUID:";
            // 
            // txtDuid
            // 
            this.txtDuid.Location = new System.Drawing.Point(95, 34);
            this.txtDuid.Name = "txtDuid";
            this.txtDuid.Size = new System.Drawing.Size(205, 20);
            this.txtDuid.TabIndex = 1;
            this.txtDuid.Validated += new System.EventHandler(this.txtDuid_Validated);
            // 
            // lblIPAddr
            // 
            this.lblIPAddr.AutoSize = true;
            this.lblIPAddr.Location = new System.Drawing.Point(7, 89);
            this.lblIPAddr.Name = "lblIPAddr";
            this.lblIPAddr.Size = new System.Drawing.Size(61, 13);
            this.lblIPAddr.TabIndex = 0;
            this.lblIPAddr.Text = "IP Address:";
            // 
            // ipAddr
            // 
            this.ipAddr.Location = new System.Drawing.Point(95, 86);
            this.ipAddr.Name = "ipAddr";
            this.ipAddr.Size = new System.Drawing.Size(225, 20);
            this.ipAddr.TabIndex = 3;
            // 
            // lblLinkMac
            // 
            this.lblLinkMac.AutoSize = true;
            this.lblLinkMac.Location = new System.Drawing.Point(7, 115);
            this.lblLinkMac.Name = "lblLinkMac";
            this.lblLinkMac.Size = new System.Drawing.Size(56, 13);
            this.lblLinkMac.TabIndex = 0;
            this.lblLinkMac.Text = "Link MAC:";
            // 
            // macLinkMac
            // 
            this.macLinkMac.Location = new System.Drawing.Point(95, 112);
            this.macLinkMac.Name = "macLinkMac";
            this.macLinkMac.Size = new System.Drawing.Size(92, 20);
            this.macLinkMac.TabIndex = 4;
            this.macLinkMac.Text = "000000000000";
            // 
            // lblForwardingMac
            // 
            this.lblForwardingMac.AutoSize = true;
            this.lblForwardingMac.Location = new System.Drawing.Point(7, 142);
            this.lblForwardingMac.Name = "lblForwardingMac";
            this.lblForwardingMac.Size = new System.Drawing.Size(88, 13);
            this.lblForwardingMac.TabIndex = 0;
            this.lblForwardingMac.Text = "Forwarding MAC:";
            // 
            // macForwardingMac
            // 
            this.macForwardingMac.Location = new System.Drawing.Point(95, 139);
            this.macForwardingMac.Name = "macForwardingMac";
            this.macForwardingMac.Size = new System.Drawing.Size(92, 20);
            this.macForwardingMac.TabIndex = 5;
            this.macForwardingMac.Text = "000000000000";
            // 
            // lblValidLifetime
            // 
            this.lblValidLifetime.AutoSize = true;
            this.lblValidLifetime.Location = new System.Drawing.Point(7, 167);
            this.lblValidLifetime.Name = "lblValidLifetime";
            this.lblValidLifetime.Size = new System.Drawing.Size(46, 13);
            this.lblValidLifetime.TabIndex = 0;
            this.lblValidLifetime.Text = "Lifetime:";
            // 
            // numValidLifetime
            // 
            this.numValidLifetime.Location = new System.Drawing.Point(95, 165);
            this.numValidLifetime.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numValidLifetime.Name = "numValidLifetime";
            this.numValidLifetime.Size = new System.Drawing.Size(92, 20);
            this.numValidLifetime.TabIndex = 6;
            // 
            // lblLeaseAge
            // 
            this.lblLeaseAge.AutoSize = true;
            this.lblLeaseAge.Location = new System.Drawing.Point(7, 193);
            this.lblLeaseAge.Name = "lblLeaseAge";
            this.lblLeaseAge.Size = new System.Drawing.Size(61, 13);
            this.lblLeaseAge.TabIndex = 0;
            this.lblLeaseAge.Text = "Lease Age:";
            // 
            // numLeaseAge
            // 
            this.numLeaseAge.Location = new System.Drawing.Point(95, 191);
            this.numLeaseAge.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numLeaseAge.Name = "numLeaseAge";
            this.numLeaseAge.Size = new System.Drawing.Size(92, 20);
            this.numLeaseAge.TabIndex = 7;
            // 
            // numDestID
            // 
            this.numDestID.Location = new System.Drawing.Point(95, 8);
            this.numDestID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDestID.Name = "numDestID";
            this.numDestID.Size = new System.Drawing.Size(92, 20);
            this.numDestID.TabIndex = 0;
            // 
            // numPrefix
            // 
            this.numPrefix.Location = new System.Drawing.Point(95, 60);
            this.numPrefix.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numPrefix.Name = "numPrefix";
            this.numPrefix.Size = new System.Drawing.Size(92, 20);
            this.numPrefix.TabIndex = 2;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(7, 62);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(72, 13);
            this.lblPrefix.TabIndex = 0;
            this.lblPrefix.Text = "Prefix Length:";
            // 
            // lblPrefixHint
            // 
            this.lblPrefixHint.AutoSize = true;
            this.lblPrefixHint.Location = new System.Drawing.Point(193, 62);
            this.lblPrefixHint.Name = "lblPrefixHint";
            this.lblPrefixHint.Size = new System.Drawing.Size(88, 13);
            this.lblPrefixHint.TabIndex = 0;
            this.lblPrefixHint.Text = "(0 = Full Address)";
            // 
            // IPv6BindingCreationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblPrefixHint);
            this.Controls.Add(this.numPrefix);
            this.Controls.Add(this.numDestID);
            this.Controls.Add(this.numLeaseAge);
            this.Controls.Add(this.numValidLifetime);
            this.Controls.Add(this.macForwardingMac);
            this.Controls.Add(this.macLinkMac);
            this.Controls.Add(this.ipAddr);
            this.Controls.Add(this.txtDuid);
            this.Controls.Add(this.lblLeaseAge);
            this.Controls.Add(this.lblValidLifetime);
            this.Controls.Add(this.lblForwardingMac);
            this.Controls.Add(this.lblLinkMac);
            this.Controls.Add(this.lblIPAddr);
            this.Controls.Add(this.lblDuid);
            this.Controls.Add(this.lblDest);
            this.Controls.Add(this.lblPrefix);
            this.Name = "IPv6BindingCreationControl";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(313, 243);
            ((System.ComponentModel.ISupportInitialize)(this.numValidLifetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeaseAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDestID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrefix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.Label lblDuid;
        private System.Windows.Forms.TextBox txtDuid;
        private System.Windows.Forms.Label lblIPAddr;
        private Utilities.CompactIPv6Control ipAddr;
        private System.Windows.Forms.Label lblLinkMac;
        private Utilities.MacAddrControl macLinkMac;
        private System.Windows.Forms.Label lblForwardingMac;
        private Utilities.MacAddrControl macForwardingMac;
        private System.Windows.Forms.Label lblValidLifetime;
        private System.Windows.Forms.NumericUpDown numValidLifetime;
        private System.Windows.Forms.Label lblLeaseAge;
        private System.Windows.Forms.NumericUpDown numLeaseAge;
        private System.Windows.Forms.NumericUpDown numDestID;
        private System.Windows.Forms.NumericUpDown numPrefix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.Label lblPrefixHint;
    }
}

namespace PcHostGui.Panels.Domain_Panels
{
    partial class DomainIgmpGroupInfoCreationPanel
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
            this.radioIPv4 = new System.Windows.Forms.RadioButton();
            this.radioIPv6 = new System.Windows.Forms.RadioButton();
            this.pnlProtocol = new System.Windows.Forms.Panel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.radioSingle = new System.Windows.Forms.RadioButton();
            this.radioRange = new System.Windows.Forms.RadioButton();
            this.lblRangeStart = new System.Windows.Forms.Label();
            this.lblVid = new System.Windows.Forms.Label();
            this.chkVidUnspecified = new System.Windows.Forms.CheckBox();
            this.lblRangeEnd = new System.Windows.Forms.Label();
            this.lblBW = new System.Windows.Forms.Label();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.spinBW = new SharedControls.SpinnerWithUnits();
            this.chkAllowNni1 = new System.Windows.Forms.CheckBox();
            this.chkAllowNni0 = new System.Windows.Forms.CheckBox();
            this.lblSA = new System.Windows.Forms.Label();
            this.spinVid = new Utilities.NumericSpinner();
            this.multiIPSA = new PcHostGui.Panels.MultiGenericIPEditor();
            this.ipRangeEnd = new GenericIPAddressControl();
            this.ipRangeStart = new GenericIPAddressControl();
            this.pnlProtocol.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.grpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinVid)).BeginInit();
            this.SuspendLayout();
            // 
            // radioIPv4
            // 
            this.radioIPv4.AutoSize = true;
            this.radioIPv4.Checked = true;
            this.radioIPv4.Location = new System.Drawing.Point(0, 0);
            this.radioIPv4.Name = "radioIPv4";
            this.radioIPv4.Size = new System.Drawing.Size(47, 17);
            this.radioIPv4.TabIndex = 0;
            this.radioIPv4.TabStop = true;
            this.radioIPv4.Text = "IPv4";
            this.radioIPv4.UseVisualStyleBackColor = true;
            this.radioIPv4.CheckedChanged += new System.EventHandler(this.radioIPv4_CheckedChanged);
            // 
            // radioIPv6
            // 
            this.radioIPv6.AutoSize = true;
            this.radioIPv6.Location = new System.Drawing.Point(52, 0);
            this.radioIPv6.Name = "radioIPv6";
            this.radioIPv6.Size = new System.Drawing.Size(47, 17);
            this.radioIPv6.TabIndex = 1;
            this.radioIPv6.Text = "IPv6";
            this.radioIPv6.UseVisualStyleBackColor = true;
            // 
            // pnlProtocol
            // 
            this.pnlProtocol.Controls.Add(this.radioIPv4);
            this.pnlProtocol.Controls.Add(this.radioIPv6);
            this.pnlProtocol.Location = new System.Drawing.Point(3, 26);
            this.pnlProtocol.Name = "pnlProtocol";
            this.pnlProtocol.Size = new System.Drawing.Size(124, 20);
            this.pnlProtocol.TabIndex = 1;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.radioSingle);
            this.pnlType.Controls.Add(this.radioRange);
            this.pnlType.Location = new System.Drawing.Point(3, 3);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(274, 20);
            this.pnlType.TabIndex = 0;
            // 
            // radioSingle
            // 
            this.radioSingle.AutoSize = true;
            this.radioSingle.Checked = true;
            this.radioSingle.Location = new System.Drawing.Point(0, 0);
            this.radioSingle.Name = "radioSingle";
            this.radioSingle.Size = new System.Drawing.Size(95, 17);
            this.radioSingle.TabIndex = 0;
            this.radioSingle.TabStop = true;
            this.radioSingle.Text = "Single Address";
            this.radioSingle.UseVisualStyleBackColor = true;
            this.radioSingle.CheckedChanged += new System.EventHandler(this.radioSingle_CheckedChanged);
            // 
            // radioRange
            // 
            this.radioRange.AutoSize = true;
            this.radioRange.Location = new System.Drawing.Point(101, 0);
            this.radioRange.Name = "radioRange";
            this.radioRange.Size = new System.Drawing.Size(121, 17);
            this.radioRange.TabIndex = 1;
            this.radioRange.Text = "Range of Addresses";
            this.radioRange.UseVisualStyleBackColor = true;
            // 
            // lblRangeStart
            // 
            this.lblRangeStart.Location = new System.Drawing.Point(3, 52);
            this.lblRangeStart.Name = "lblRangeStart";
            this.lblRangeStart.Size = new System.Drawing.Size(112, 20);
            this.lblRangeStart.TabIndex = 0;
            this.lblRangeStart.Text = "Destination Address:";
            this.lblRangeStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVid
            // 
            this.lblVid.Enabled = false;
            this.lblVid.Location = new System.Drawing.Point(9, 100);
            this.lblVid.Name = "lblVid";
            this.lblVid.Size = new System.Drawing.Size(106, 20);
            this.lblVid.TabIndex = 0;
            this.lblVid.Text = "VID:";
            this.lblVid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkVidUnspecified
            // 
            this.chkVidUnspecified.AutoSize = true;
            this.chkVidUnspecified.Checked = true;
            this.chkVidUnspecified.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVidUnspecified.Location = new System.Drawing.Point(205, 103);
            this.chkVidUnspecified.Name = "chkVidUnspecified";
            this.chkVidUnspecified.Size = new System.Drawing.Size(82, 17);
            this.chkVidUnspecified.TabIndex = 5;
            this.chkVidUnspecified.Text = "Unspecified";
            this.chkVidUnspecified.UseVisualStyleBackColor = true;
            this.chkVidUnspecified.CheckedChanged += new System.EventHandler(this.chkVidUnspecified_CheckedChanged);
            // 
            // lblRangeEnd
            // 
            this.lblRangeEnd.Enabled = false;
            this.lblRangeEnd.Location = new System.Drawing.Point(6, 75);
            this.lblRangeEnd.Name = "lblRangeEnd";
            this.lblRangeEnd.Size = new System.Drawing.Size(109, 20);
            this.lblRangeEnd.TabIndex = 0;
            this.lblRangeEnd.Text = "through:";
            this.lblRangeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBW
            // 
            this.lblBW.AutoSize = true;
            this.lblBW.Location = new System.Drawing.Point(6, 21);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(60, 13);
            this.lblBW.TabIndex = 0;
            this.lblBW.Text = "Bandwidth:";
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.spinBW);
            this.grpConfig.Controls.Add(this.chkAllowNni1);
            this.grpConfig.Controls.Add(this.chkAllowNni0);
            this.grpConfig.Controls.Add(this.lblBW);
            this.grpConfig.Location = new System.Drawing.Point(3, 238);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(396, 95);
            this.grpConfig.TabIndex = 7;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "Group Configuration";
            // 
            // spinBW
            // 
            this.spinBW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spinBW.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBW.Location = new System.Drawing.Point(72, 19);
            this.spinBW.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.spinBW.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBW.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinBW.Name = "spinBW";
            this.spinBW.Size = new System.Drawing.Size(318, 21);
            this.spinBW.TabIndex = 0;
            this.spinBW.UnitsLabel = " Kbps";
            this.spinBW.UnitsLabelWidth = 60;
            this.spinBW.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // chkAllowNni1
            // 
            this.chkAllowNni1.AutoSize = true;
            this.chkAllowNni1.Location = new System.Drawing.Point(9, 68);
            this.chkAllowNni1.Name = "chkAllowNni1";
            this.chkAllowNni1.Size = new System.Drawing.Size(82, 17);
            this.chkAllowNni1.TabIndex = 2;
            this.chkAllowNni1.Text = "Allow NNI-1";
            this.chkAllowNni1.UseVisualStyleBackColor = true;
            // 
            // chkAllowNni0
            // 
            this.chkAllowNni0.AutoSize = true;
            this.chkAllowNni0.Location = new System.Drawing.Point(9, 45);
            this.chkAllowNni0.Name = "chkAllowNni0";
            this.chkAllowNni0.Size = new System.Drawing.Size(82, 17);
            this.chkAllowNni0.TabIndex = 1;
            this.chkAllowNni0.Text = "Allow NNI-0";
            this.chkAllowNni0.UseVisualStyleBackColor = true;
            // 
            // lblSA
            // 
            this.lblSA.AutoSize = true;
            this.lblSA.Location = new System.Drawing.Point(0, 126);
            this.lblSA.Name = "lblSA";
            this.lblSA.Size = new System.Drawing.Size(102, 13);
            this.lblSA.TabIndex = 0;
            this.lblSA.Text = "Source Address(es):";
            // 
            // spinVid
            // 
            this.spinVid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spinVid.Enabled = false;
            this.spinVid.Location = new System.Drawing.Point(121, 100);
            this.spinVid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinVid.Name = "spinVid";
            this.spinVid.Size = new System.Drawing.Size(78, 20);
            this.spinVid.TabIndex = 4;
            this.spinVid.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // multiIPSA
            // 
            this.multiIPSA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiIPSA.AutoSort = true;
            this.multiIPSA.DefaultAddress = GenericIPEditorDefaultAddress.MulticastSource;
            this.multiIPSA.EditIPv6 = false;
            this.multiIPSA.Location = new System.Drawing.Point(3, 142);
            this.multiIPSA.Name = "multiIPSA";
            this.multiIPSA.Size = new System.Drawing.Size(396, 90);
            this.multiIPSA.TabIndex = 6;
            this.multiIPSA.BeforeEntryAdd += new System.ComponentModel.CancelEventHandler(this.multiIPSA_BeforeEntryAdd);
            // 
            // ipRangeEnd
            // 
            this.ipRangeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipRangeEnd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ipRangeEnd.Enabled = false;
            this.ipRangeEnd.IPv6Visible = false;
            this.ipRangeEnd.Location = new System.Drawing.Point(121, 75);
            this.ipRangeEnd.Name = "ipRangeEnd";
            this.ipRangeEnd.Size = new System.Drawing.Size(278, 20);
            this.ipRangeEnd.TabIndex = 3;
            // 
            // ipRangeStart
            // 
            this.ipRangeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipRangeStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ipRangeStart.IPv6Visible = false;
            this.ipRangeStart.Location = new System.Drawing.Point(121, 52);
            this.ipRangeStart.Name = "ipRangeStart";
            this.ipRangeStart.Size = new System.Drawing.Size(278, 20);
            this.ipRangeStart.TabIndex = 2;
            // 
            // DomainIgmpGroupInfoCreationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.multiIPSA);
            this.Controls.Add(this.grpConfig);
            this.Controls.Add(this.ipRangeEnd);
            this.Controls.Add(this.ipRangeStart);
            this.Controls.Add(this.lblRangeEnd);
            this.Controls.Add(this.lblSA);
            this.Controls.Add(this.chkVidUnspecified);
            this.Controls.Add(this.spinVid);
            this.Controls.Add(this.lblVid);
            this.Controls.Add(this.lblRangeStart);
            this.Controls.Add(this.pnlType);
            this.Controls.Add(this.pnlProtocol);
            this.MinimumSize = new System.Drawing.Size(402, 334);
            this.Name = "DomainIgmpGroupInfoCreationPanel";
            this.Size = new System.Drawing.Size(402, 336);
            this.pnlProtocol.ResumeLayout(false);
            this.pnlProtocol.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinVid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioIPv4;
        private System.Windows.Forms.RadioButton radioIPv6;
        private System.Windows.Forms.Panel pnlProtocol;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.RadioButton radioSingle;
        private System.Windows.Forms.RadioButton radioRange;
        private System.Windows.Forms.Label lblRangeStart;
        private System.Windows.Forms.Label lblVid;
        private Utilities.NumericSpinner spinVid;
        private System.Windows.Forms.CheckBox chkVidUnspecified;
        private System.Windows.Forms.Label lblRangeEnd;
        private GenericIPAddressControl ipRangeEnd;
        private GenericIPAddressControl ipRangeStart;
        private System.Windows.Forms.Label lblBW;
        private System.Windows.Forms.GroupBox grpConfig;
        private SharedControls.SpinnerWithUnits spinBW;
        private System.Windows.Forms.CheckBox chkAllowNni1;
        private System.Windows.Forms.CheckBox chkAllowNni0;
        private System.Windows.Forms.Label lblSA;
        private MultiGenericIPEditor multiIPSA;
    }
}

namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltOpticalMonitoringControlPanel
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
            this.lblRunMode = new System.Windows.Forms.Label();
            this.comboRunMode = new System.Windows.Forms.ComboBox();
            this.linkSelector = new PcHostGui.Panels.LinkSelectorCombo();
            this.lblLinkMac = new System.Windows.Forms.Label();
            this.numStartStrobe = new Utilities.NumericSpinner();
            this.lblStartStrobe = new System.Windows.Forms.Label();
            this.numEndStrobe = new Utilities.NumericSpinner();
            this.lblEndStrobe = new System.Windows.Forms.Label();
            this.intervalControl = new PcHostGui.Panels.OLT_Panels.OltOpticalMonitoringIntervalControl();
            this.lblMax = new System.Windows.Forms.Label();
            this.numMax = new Utilities.NumericSpinner();
            this.chkEndStrobeHex = new System.Windows.Forms.CheckBox();
            this.chkStartStrobeHex = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numStartStrobe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndStrobe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRunMode
            // 
            this.lblRunMode.AutoSize = true;
            this.lblRunMode.Location = new System.Drawing.Point(8, 8);
            this.lblRunMode.Name = "lblRunMode";
            this.lblRunMode.Size = new System.Drawing.Size(85, 13);
            this.lblRunMode.TabIndex = 0;
            this.lblRunMode.Text = "New Run Mode:";
            // 
            // comboRunMode
            // 
            this.comboRunMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRunMode.FormattingEnabled = true;
            this.comboRunMode.Location = new System.Drawing.Point(127, 5);
            this.comboRunMode.Name = "comboRunMode";
            this.comboRunMode.Size = new System.Drawing.Size(171, 21);
            this.comboRunMode.TabIndex = 0;
            this.comboRunMode.SelectedIndexChanged += new System.EventHandler(this.comboRunMode_SelectedIndexChanged);
            // 
            // linkSelector
            // 
            this.linkSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkSelector.Location = new System.Drawing.Point(127, 32);
            this.linkSelector.Name = "linkSelector";
            this.linkSelector.Size = new System.Drawing.Size(171, 21);
            this.linkSelector.TabIndex = 1;
            this.linkSelector.SelectedIndexChanged += new System.EventHandler(this.linkSelector_SelectedIndexChanged);
            // 
            // lblLinkMac
            // 
            this.lblLinkMac.AutoSize = true;
            this.lblLinkMac.Location = new System.Drawing.Point(8, 35);
            this.lblLinkMac.Name = "lblLinkMac";
            this.lblLinkMac.Size = new System.Drawing.Size(97, 13);
            this.lblLinkMac.TabIndex = 0;
            this.lblLinkMac.Text = "Link MAC Address:";
            // 
            // numStartStrobe
            // 
            this.numStartStrobe.Hexadecimal = true;
            this.numStartStrobe.Location = new System.Drawing.Point(128, 59);
            this.numStartStrobe.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numStartStrobe.Name = "numStartStrobe";
            this.numStartStrobe.Size = new System.Drawing.Size(170, 20);
            this.numStartStrobe.TabIndex = 2;
            this.numStartStrobe.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numStartStrobe.ValueChanged += new System.EventHandler(this.numStartStrobe_ValueChanged);
            // 
            // lblStartStrobe
            // 
            this.lblStartStrobe.AutoSize = true;
            this.lblStartStrobe.Location = new System.Drawing.Point(8, 61);
            this.lblStartStrobe.Name = "lblStartStrobe";
            this.lblStartStrobe.Size = new System.Drawing.Size(66, 13);
            this.lblStartStrobe.TabIndex = 0;
            this.lblStartStrobe.Text = "Start Strobe:";
            //
            // numEndStrobe
            // 
            this.numEndStrobe.Hexadecimal = true;
            this.numEndStrobe.Location = new System.Drawing.Point(128, 85);
            this.numEndStrobe.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numEndStrobe.Name = "numEndStrobe";
            this.numEndStrobe.Size = new System.Drawing.Size(170, 20);
            this.numEndStrobe.TabIndex = 4;
            this.numEndStrobe.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numEndStrobe.ValueChanged += new System.EventHandler(this.numEndStrobe_ValueChanged);
            // 
            // lblEndStrobe
            // 
            this.lblEndStrobe.AutoSize = true;
            this.lblEndStrobe.Location = new System.Drawing.Point(8, 87);
            this.lblEndStrobe.Name = "lblEndStrobe";
            this.lblEndStrobe.Size = new System.Drawing.Size(63, 13);
            this.lblEndStrobe.TabIndex = 0;
            this.lblEndStrobe.Text = "End Strobe:";
            // 
            // intervalControl
            // 
            this.intervalControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intervalControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.intervalControl.Location = new System.Drawing.Point(11, 111);
            this.intervalControl.Name = "intervalControl";
            this.intervalControl.Size = new System.Drawing.Size(478, 60);
            this.intervalControl.TabIndex = 5;
            this.intervalControl.ValueChanged += new System.EventHandler(this.intervalControl_ValueChanged);
            // 
            // lblMax
            // 
            this.lblMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(195, 179);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(118, 13);
            this.lblMax.TabIndex = 7;
            this.lblMax.Text = "Maximum Strobe Value:";
            // 
            // numMax
            // 
            this.numMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numMax.Location = new System.Drawing.Point(319, 177);
            this.numMax.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numMax.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMax.Name = "numMax";
            this.numMax.Size = new System.Drawing.Size(170, 20);
            this.numMax.TabIndex = 6;
            this.numMax.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numMax.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
            // 
            // chkEndStrobeHex
            // 
            this.chkEndStrobeHex.AutoSize = true;
            this.chkEndStrobeHex.Checked = true;
            this.chkEndStrobeHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEndStrobeHex.Location = new System.Drawing.Point(304, 87);
            this.chkEndStrobeHex.Name = "chkEndStrobeHex";
            this.chkEndStrobeHex.Size = new System.Drawing.Size(45, 17);
            this.chkEndStrobeHex.TabIndex = 12;
            this.chkEndStrobeHex.Text = "Hex";
            this.chkEndStrobeHex.UseVisualStyleBackColor = true;
            this.chkEndStrobeHex.CheckedChanged += new System.EventHandler(this.chkEndStrobeHex_CheckedChanged);
            // 
            // chkStartStrobeHex
            // 
            this.chkStartStrobeHex.AutoSize = true;
            this.chkStartStrobeHex.Checked = true;
            this.chkStartStrobeHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStartStrobeHex.Location = new System.Drawing.Point(304, 61);
            this.chkStartStrobeHex.Name = "chkStartStrobeHex";
            this.chkStartStrobeHex.Size = new System.Drawing.Size(45, 17);
            this.chkStartStrobeHex.TabIndex = 11;
            this.chkStartStrobeHex.Text = "Hex";
            this.chkStartStrobeHex.UseVisualStyleBackColor = true;
            this.chkStartStrobeHex.CheckedChanged += new System.EventHandler(this.chkStartStrobeHex_CheckedChanged);
            // 
            // OltOpticalMonitoringControlPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkEndStrobeHex);
            this.Controls.Add(this.chkStartStrobeHex);
            this.Controls.Add(this.numMax);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.intervalControl);
            this.Controls.Add(this.numEndStrobe);
            this.Controls.Add(this.numStartStrobe);
            this.Controls.Add(this.linkSelector);
            this.Controls.Add(this.comboRunMode);
            this.Controls.Add(this.lblEndStrobe);
            this.Controls.Add(this.lblStartStrobe);
            this.Controls.Add(this.lblLinkMac);
            this.Controls.Add(this.lblRunMode);
            this.Name = "OltOpticalMonitoringControlPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numStartStrobe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndStrobe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRunMode;
        private System.Windows.Forms.ComboBox comboRunMode;
        private PcHostGui.Panels.LinkSelectorCombo linkSelector;
        private System.Windows.Forms.Label lblLinkMac;
        private Utilities.NumericSpinner numStartStrobe;
        private System.Windows.Forms.Label lblStartStrobe;
        private Utilities.NumericSpinner numEndStrobe;
        private System.Windows.Forms.Label lblEndStrobe;
        private PcHostGui.Panels.OLT_Panels.OltOpticalMonitoringIntervalControl intervalControl;
        private System.Windows.Forms.Label lblMax;
        private Utilities.NumericSpinner numMax;
        private System.Windows.Forms.CheckBox chkEndStrobeHex;
        private System.Windows.Forms.CheckBox chkStartStrobeHex;
    }
}

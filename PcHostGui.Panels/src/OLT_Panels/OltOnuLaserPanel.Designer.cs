namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltOnuLaserPanel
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
            this.comboOnu = new PcHostGui.Panels.OnuSelectorCombo();
            this.radioAllOnus = new System.Windows.Forms.RadioButton();
            this.comboOltEpon = new System.Windows.Forms.ComboBox();
            this.radioSingleOnu = new System.Windows.Forms.RadioButton();
            this.grpTarget = new System.Windows.Forms.GroupBox();
            this.grpParams = new System.Windows.Forms.GroupBox();
            this.radioSpecific = new System.Windows.Forms.RadioButton();
            this.radioImmediate = new System.Windows.Forms.RadioButton();
            this.radioIndefinite = new System.Windows.Forms.RadioButton();
            this.numTime = new SharedControls.SpinnerWithUnits();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.grpTarget.SuspendLayout();
            this.grpParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboOnu
            // 
            this.comboOnu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOnu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOnu.Enabled = false;
            this.comboOnu.FormattingEnabled = true;
            this.comboOnu.Location = new System.Drawing.Point(165, 45);
            this.comboOnu.Name = "comboOnu";
            this.comboOnu.Size = new System.Drawing.Size(234, 21);
            this.comboOnu.TabIndex = 3;
            // 
            // radioAllOnus
            // 
            this.radioAllOnus.AutoSize = true;
            this.radioAllOnus.Checked = true;
            this.radioAllOnus.Location = new System.Drawing.Point(9, 19);
            this.radioAllOnus.Name = "radioAllOnus";
            this.radioAllOnus.Size = new System.Drawing.Size(141, 17);
            this.radioAllOnus.TabIndex = 3;
            this.radioAllOnus.TabStop = true;
            this.radioAllOnus.Text = "All ONUs on EPON Port:";
            this.radioAllOnus.UseVisualStyleBackColor = true;
            this.radioAllOnus.CheckedChanged += new System.EventHandler(this.radioAllOnus_CheckedChanged);
            // 
            // comboOltEpon
            // 
            this.comboOltEpon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOltEpon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOltEpon.FormattingEnabled = true;
            this.comboOltEpon.Location = new System.Drawing.Point(165, 18);
            this.comboOltEpon.Name = "comboOltEpon";
            this.comboOltEpon.Size = new System.Drawing.Size(234, 21);
            this.comboOltEpon.TabIndex = 1;
            // 
            // radioSingleOnu
            // 
            this.radioSingleOnu.AutoSize = true;
            this.radioSingleOnu.Location = new System.Drawing.Point(9, 46);
            this.radioSingleOnu.Name = "radioSingleOnu";
            this.radioSingleOnu.Size = new System.Drawing.Size(84, 17);
            this.radioSingleOnu.TabIndex = 2;
            this.radioSingleOnu.Text = "Single ONU:";
            this.radioSingleOnu.UseVisualStyleBackColor = true;
            // 
            // grpTarget
            // 
            this.grpTarget.Controls.Add(this.radioAllOnus);
            this.grpTarget.Controls.Add(this.radioSingleOnu);
            this.grpTarget.Controls.Add(this.comboOnu);
            this.grpTarget.Controls.Add(this.comboOltEpon);
            this.grpTarget.Location = new System.Drawing.Point(6, 6);
            this.grpTarget.Name = "grpTarget";
            this.grpTarget.Size = new System.Drawing.Size(411, 75);
            this.grpTarget.TabIndex = 0;
            this.grpTarget.TabStop = false;
            this.grpTarget.Text = "Target";
            // 
            // grpParams
            // 
            this.grpParams.Controls.Add(this.radioSpecific);
            this.grpParams.Controls.Add(this.radioImmediate);
            this.grpParams.Controls.Add(this.radioIndefinite);
            this.grpParams.Controls.Add(this.numTime);
            this.grpParams.Location = new System.Drawing.Point(6, 87);
            this.grpParams.Name = "grpParams";
            this.grpParams.Size = new System.Drawing.Size(411, 120);
            this.grpParams.TabIndex = 1;
            this.grpParams.TabStop = false;
            this.grpParams.Text = "Parameters";
            // 
            // radioSpecific
            // 
            this.radioSpecific.AutoSize = true;
            this.radioSpecific.Checked = true;
            this.radioSpecific.Location = new System.Drawing.Point(9, 65);
            this.radioSpecific.Name = "radioSpecific";
            this.radioSpecific.Size = new System.Drawing.Size(205, 17);
            this.radioSpecific.TabIndex = 2;
            this.radioSpecific.TabStop = true;
            this.radioSpecific.Text = "Disable for a Specific Amount of Time:";
            this.radioSpecific.UseVisualStyleBackColor = true;
            this.radioSpecific.CheckedChanged += new System.EventHandler(this.radioSpecific_CheckedChanged);
            // 
            // radioImmediate
            // 
            this.radioImmediate.AutoSize = true;
            this.radioImmediate.Location = new System.Drawing.Point(9, 42);
            this.radioImmediate.Name = "radioImmediate";
            this.radioImmediate.Size = new System.Drawing.Size(205, 17);
            this.radioImmediate.TabIndex = 1;
            this.radioImmediate.Text = "Immediately Re-Enable Laser Transmit";
            this.radioImmediate.UseVisualStyleBackColor = true;
            // 
            // radioIndefinite
            // 
            this.radioIndefinite.AutoSize = true;
            this.radioIndefinite.Location = new System.Drawing.Point(9, 19);
            this.radioIndefinite.Name = "radioIndefinite";
            this.radioIndefinite.Size = new System.Drawing.Size(185, 17);
            this.radioIndefinite.TabIndex = 0;
            this.radioIndefinite.Text = "Disable Laser Transmit Indefinitely";
            this.radioIndefinite.UseVisualStyleBackColor = true;
            // 
            // numTime
            // 
            this.numTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTime.Location = new System.Drawing.Point(29, 88);
            this.numTime.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.numTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTime.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numTime.Name = "numTime";
            this.numTime.Size = new System.Drawing.Size(210, 21);
            this.numTime.TabIndex = 3;
            this.numTime.UnitsLabel = "sec";
            this.numTime.UnitsLabelWidth = 30;
            this.numTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnShutdown
            // 
            this.btnShutdown.Location = new System.Drawing.Point(6, 213);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new System.Drawing.Size(93, 23);
            this.btnShutdown.TabIndex = 2;
            this.btnShutdown.Text = "Shutdown";
            this.btnShutdown.UseVisualStyleBackColor = true;
            this.btnShutdown.Click += new System.EventHandler(this.btnShutdown_Click);
            // 
            // OltOnuLaserPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnShutdown);
            this.Controls.Add(this.grpParams);
            this.Controls.Add(this.grpTarget);
            this.Name = "OltOnuLaserPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(488, 326);
            this.grpTarget.ResumeLayout(false);
            this.grpTarget.PerformLayout();
            this.grpParams.ResumeLayout(false);
            this.grpParams.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton radioAllOnus;
        private System.Windows.Forms.ComboBox comboOltEpon;
        private System.Windows.Forms.RadioButton radioSingleOnu;
        private OnuSelectorCombo comboOnu;
        private System.Windows.Forms.GroupBox grpTarget;

        #region Vars
        private System.Windows.Forms.GroupBox grpParams;
        private SharedControls.SpinnerWithUnits numTime;
        private System.Windows.Forms.Button btnShutdown;
        private System.Windows.Forms.RadioButton radioSpecific;
        private System.Windows.Forms.RadioButton radioImmediate;
        private System.Windows.Forms.RadioButton radioIndefinite;
        #endregion
    }
}

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltBridgingConfigPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label LabelAgeLimit;
        private SharedControls.SpinnerWithUnits SpinnerAgeLimit;
        private System.Windows.Forms.Label LabelNumBridgedVlans;
        private SharedControls.SpinnerWithUnits SpinnerNumBridgedVlans;
        private System.Windows.Forms.CheckBox CheckBoxDownstreamFramesResetAge;
        private System.Windows.Forms.CheckBox CheckBoxMacLearningOverwrite;
        private System.Windows.Forms.CheckBox CheckBoxDiscardUnknownMacs;
        private System.Windows.Forms.CheckBox CheckBoxAllowVlanOnSimpleBridge;
        private System.Windows.Forms.Label lblAgeLimitDescription;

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SpinnerAgeLimit = new SharedControls.SpinnerWithUnits();
            this.LabelAgeLimit = new System.Windows.Forms.Label();
            this.LabelNumBridgedVlans = new System.Windows.Forms.Label();
            this.SpinnerNumBridgedVlans = new SharedControls.SpinnerWithUnits();
            this.CheckBoxDownstreamFramesResetAge = new System.Windows.Forms.CheckBox();
            this.CheckBoxMacLearningOverwrite = new System.Windows.Forms.CheckBox();
            this.CheckBoxDiscardUnknownMacs = new System.Windows.Forms.CheckBox();
            this.CheckBoxAllowVlanOnSimpleBridge = new System.Windows.Forms.CheckBox();
            this.lblAgeLimitDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SpinnerAgeLimit
            // 
            this.SpinnerAgeLimit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerAgeLimit.Location = new System.Drawing.Point(160, 8);
            this.SpinnerAgeLimit.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerAgeLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerAgeLimit.Multiplier = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerAgeLimit.Name = "SpinnerAgeLimit";
            this.SpinnerAgeLimit.Size = new System.Drawing.Size(240, 21);
            this.SpinnerAgeLimit.TabIndex = 0;
            this.SpinnerAgeLimit.UnitsLabel = "ms";
            this.SpinnerAgeLimit.UnitsLabelWidth = 136;
            this.SpinnerAgeLimit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerAgeLimit.ValueChanged += new System.EventHandler(this.SpinnerAgeLimit_ValueChanged);
            // 
            // LabelAgeLimit
            // 
            this.LabelAgeLimit.Location = new System.Drawing.Point(8, 8);
            this.LabelAgeLimit.Name = "LabelAgeLimit";
            this.LabelAgeLimit.Size = new System.Drawing.Size(152, 20);
            this.LabelAgeLimit.TabIndex = 0;
            this.LabelAgeLimit.Text = "Age Limit (0=Disabled):";
            this.LabelAgeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelNumBridgedVlans
            // 
            this.LabelNumBridgedVlans.Location = new System.Drawing.Point(7, 55);
            this.LabelNumBridgedVlans.Name = "LabelNumBridgedVlans";
            this.LabelNumBridgedVlans.Size = new System.Drawing.Size(152, 20);
            this.LabelNumBridgedVlans.TabIndex = 0;
            this.LabelNumBridgedVlans.Text = "Number of Bridged VLANs:";
            this.LabelNumBridgedVlans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerNumBridgedVlans
            // 
            this.SpinnerNumBridgedVlans.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerNumBridgedVlans.Location = new System.Drawing.Point(159, 55);
            this.SpinnerNumBridgedVlans.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SpinnerNumBridgedVlans.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerNumBridgedVlans.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerNumBridgedVlans.Name = "SpinnerNumBridgedVlans";
            this.SpinnerNumBridgedVlans.Size = new System.Drawing.Size(104, 21);
            this.SpinnerNumBridgedVlans.TabIndex = 1;
            this.SpinnerNumBridgedVlans.ThousandsSeparator = true;
            this.SpinnerNumBridgedVlans.UnitsLabelWidth = 0;
            this.SpinnerNumBridgedVlans.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.SpinnerNumBridgedVlans.ValueChanged += new System.EventHandler(this.SpinnerNumBridgedVlans_ValueChanged);
            // 
            // CheckBoxDownstreamFramesResetAge
            // 
            this.CheckBoxDownstreamFramesResetAge.Location = new System.Drawing.Point(7, 87);
            this.CheckBoxDownstreamFramesResetAge.Name = "CheckBoxDownstreamFramesResetAge";
            this.CheckBoxDownstreamFramesResetAge.Size = new System.Drawing.Size(376, 24);
            this.CheckBoxDownstreamFramesResetAge.TabIndex = 2;
            this.CheckBoxDownstreamFramesResetAge.Text = "Downstream Frames Reset Aging";
            this.CheckBoxDownstreamFramesResetAge.CheckedChanged += new System.EventHandler(this.CheckBoxDownstreamFramesResetAge_CheckedChanged);
            // 
            // CheckBoxMacLearningOverwrite
            // 
            this.CheckBoxMacLearningOverwrite.Location = new System.Drawing.Point(7, 111);
            this.CheckBoxMacLearningOverwrite.Name = "CheckBoxMacLearningOverwrite";
            this.CheckBoxMacLearningOverwrite.Size = new System.Drawing.Size(376, 24);
            this.CheckBoxMacLearningOverwrite.TabIndex = 3;
            this.CheckBoxMacLearningOverwrite.Text = "MAC Learning Overwrite";
            this.CheckBoxMacLearningOverwrite.CheckedChanged += new System.EventHandler(this.CheckBoxMacLearningOverwrite_CheckedChanged);
            // 
            // CheckBoxDiscardUnknownMacs
            // 
            this.CheckBoxDiscardUnknownMacs.Location = new System.Drawing.Point(7, 135);
            this.CheckBoxDiscardUnknownMacs.Name = "CheckBoxDiscardUnknownMacs";
            this.CheckBoxDiscardUnknownMacs.Size = new System.Drawing.Size(376, 24);
            this.CheckBoxDiscardUnknownMacs.TabIndex = 4;
            this.CheckBoxDiscardUnknownMacs.Text = "Discard Unknown MAC Addresses";
            this.CheckBoxDiscardUnknownMacs.CheckedChanged += new System.EventHandler(this.CheckBoxDiscardUnknownMacs_CheckedChanged);
            // 
            // CheckBoxAllowVlanOnSimpleBridge
            // 
            this.CheckBoxAllowVlanOnSimpleBridge.Location = new System.Drawing.Point(7, 159);
            this.CheckBoxAllowVlanOnSimpleBridge.Name = "CheckBoxAllowVlanOnSimpleBridge";
            this.CheckBoxAllowVlanOnSimpleBridge.Size = new System.Drawing.Size(376, 24);
            this.CheckBoxAllowVlanOnSimpleBridge.TabIndex = 5;
            this.CheckBoxAllowVlanOnSimpleBridge.Text = "Allow VLAN Tagged Frames on Simple Bridge";
            this.CheckBoxAllowVlanOnSimpleBridge.CheckedChanged += new System.EventHandler(this.CheckBoxAllowVlanOnSimpleBridge_CheckedChanged);
            // 
            // lblAgeLimitDescription
            // 
            this.lblAgeLimitDescription.Location = new System.Drawing.Point(24, 31);
            this.lblAgeLimitDescription.Name = "lblAgeLimitDescription";
            this.lblAgeLimitDescription.Size = new System.Drawing.Size(465, 20);
            this.lblAgeLimitDescription.TabIndex = 0;
            this.lblAgeLimitDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OltBridgingConfigPanel
            // 
            this.Controls.Add(this.lblAgeLimitDescription);
            this.Controls.Add(this.CheckBoxAllowVlanOnSimpleBridge);
            this.Controls.Add(this.CheckBoxDiscardUnknownMacs);
            this.Controls.Add(this.CheckBoxMacLearningOverwrite);
            this.Controls.Add(this.CheckBoxDownstreamFramesResetAge);
            this.Controls.Add(this.SpinnerNumBridgedVlans);
            this.Controls.Add(this.LabelNumBridgedVlans);
            this.Controls.Add(this.SpinnerAgeLimit);
            this.Controls.Add(this.LabelAgeLimit);
            this.Name = "OltBridgingConfigPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace PcHostGui.Panels.Common_Controls
{
    partial class SlaParamsEditorAdvancedMode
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblBestEffortBurst;
            System.Windows.Forms.Label lblMaxSched;
            System.Windows.Forms.Label lblMaxPri;
            System.Windows.Forms.Label lblMaxBW;
            System.Windows.Forms.Label lblGuaranteedBurst;
            System.Windows.Forms.Label lblMinSched;
            System.Windows.Forms.Label lblMinPri;
            System.Windows.Forms.Label lblMinBW;
            System.Windows.Forms.Label lblTdmGrantLen;
            System.Windows.Forms.Label lblTdmRate;
            System.Windows.Forms.Label label7;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlaParamsEditorAdvancedMode));
            this.chkEnableMin = new System.Windows.Forms.CheckBox();
            this.chkEnableMax = new System.Windows.Forms.CheckBox();
            this.grpMax = new System.Windows.Forms.GroupBox();
            this.spinMaxBWMbps = new SharedControls.SpinnerWithUnits();
            this.spinBestEffortBurst = new SharedControls.SpinnerWithUnits();
            this.lblBestEffortBW = new System.Windows.Forms.Label();
            this.spinMaxWeight = new SharedControls.SpinnerWithUnits();
            this.spinMaxSchedLvl = new SharedControls.SpinnerWithUnits();
            this.spinMaxBWKbps = new SharedControls.SpinnerWithUnits();
            this.grpMin = new System.Windows.Forms.GroupBox();
            this.spinMinBWKbps = new SharedControls.SpinnerWithUnits();
            this.spinMinBWMbps = new SharedControls.SpinnerWithUnits();
            this.spinGuaranteedBurst = new SharedControls.SpinnerWithUnits();
            this.lblGuaranteedBW = new System.Windows.Forms.Label();
            this.spinMinWeight = new SharedControls.SpinnerWithUnits();
            this.spinMinSchedLvl = new SharedControls.SpinnerWithUnits();
            this.grpDbaParams = new System.Windows.Forms.GroupBox();
            this.pnlDbaTdm = new System.Windows.Forms.Panel();
            this.spinTdmGrantLen = new SharedControls.SpinnerWithUnits();
            this.spinTdmRate = new SharedControls.SpinnerWithUnits();
            this.pnlDbaDynamic = new System.Windows.Forms.Panel();
            this.spinPollingPriLvl = new SharedControls.SpinnerWithUnits();
            this.lblPollingPriLvl = new System.Windows.Forms.Label();
            this.chkForceReport = new System.Windows.Forms.CheckBox();
            this.pnlDbaMode = new System.Windows.Forms.Panel();
            this.radioDbaDynamicAndTdm = new System.Windows.Forms.RadioButton();
            this.radioDbaTdm = new System.Windows.Forms.RadioButton();
            this.radioDbaDynamic = new System.Windows.Forms.RadioButton();
            this.errProvWarning = new System.Windows.Forms.ErrorProvider(this.components);
            lblBestEffortBurst = new System.Windows.Forms.Label();
            lblMaxSched = new System.Windows.Forms.Label();
            lblMaxPri = new System.Windows.Forms.Label();
            lblMaxBW = new System.Windows.Forms.Label();
            lblGuaranteedBurst = new System.Windows.Forms.Label();
            lblMinSched = new System.Windows.Forms.Label();
            lblMinPri = new System.Windows.Forms.Label();
            lblMinBW = new System.Windows.Forms.Label();
            lblTdmGrantLen = new System.Windows.Forms.Label();
            lblTdmRate = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            this.grpMax.SuspendLayout();
            this.grpMin.SuspendLayout();
            this.grpDbaParams.SuspendLayout();
            this.pnlDbaTdm.SuspendLayout();
            this.pnlDbaDynamic.SuspendLayout();
            this.pnlDbaMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errProvWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBestEffortBurst
            // 
            lblBestEffortBurst.AutoSize = true;
            lblBestEffortBurst.Location = new System.Drawing.Point(6, 134);
            lblBestEffortBurst.Name = "lblBestEffortBurst";
            lblBestEffortBurst.Size = new System.Drawing.Size(86, 13);
            lblBestEffortBurst.TabIndex = 0;
            lblBestEffortBurst.Text = "Best-Effort Burst:";
            // 
            // lblMaxSched
            // 
            lblMaxSched.AutoSize = true;
            lblMaxSched.Location = new System.Drawing.Point(6, 105);
            lblMaxSched.Name = "lblMaxSched";
            lblMaxSched.Size = new System.Drawing.Size(95, 13);
            lblMaxSched.TabIndex = 0;
            lblMaxSched.Text = "Scheduler Weight:";
            // 
            // lblMaxPri
            // 
            lblMaxPri.AutoSize = true;
            lblMaxPri.Location = new System.Drawing.Point(6, 83);
            lblMaxPri.Margin = new System.Windows.Forms.Padding(3);
            lblMaxPri.Name = "lblMaxPri";
            lblMaxPri.Size = new System.Drawing.Size(87, 13);
            lblMaxPri.TabIndex = 0;
            lblMaxPri.Text = "Scheduler Level:";
            // 
            // lblMaxBW
            // 
            lblMaxBW.AutoSize = true;
            lblMaxBW.Location = new System.Drawing.Point(6, 16);
            lblMaxBW.Name = "lblMaxBW";
            lblMaxBW.Size = new System.Drawing.Size(107, 13);
            lblMaxBW.TabIndex = 0;
            lblMaxBW.Text = "Maximum Bandwidth:";
            // 
            // lblGuaranteedBurst
            // 
            lblGuaranteedBurst.AutoSize = true;
            lblGuaranteedBurst.Location = new System.Drawing.Point(7, 134);
            lblGuaranteedBurst.Name = "lblGuaranteedBurst";
            lblGuaranteedBurst.Size = new System.Drawing.Size(93, 13);
            lblGuaranteedBurst.TabIndex = 0;
            lblGuaranteedBurst.Text = "Guaranteed Burst:";
            // 
            // lblMinSched
            // 
            lblMinSched.AutoSize = true;
            lblMinSched.Location = new System.Drawing.Point(7, 105);
            lblMinSched.Name = "lblMinSched";
            lblMinSched.Size = new System.Drawing.Size(95, 13);
            lblMinSched.TabIndex = 0;
            lblMinSched.Text = "Scheduler Weight:";
            // 
            // lblMinPri
            // 
            lblMinPri.AutoSize = true;
            lblMinPri.Location = new System.Drawing.Point(7, 83);
            lblMinPri.Margin = new System.Windows.Forms.Padding(3);
            lblMinPri.Name = "lblMinPri";
            lblMinPri.Size = new System.Drawing.Size(87, 13);
            lblMinPri.TabIndex = 0;
            lblMinPri.Text = "Scheduler Level:";
            // 
            // lblMinBW
            // 
            lblMinBW.AutoSize = true;
            lblMinBW.Location = new System.Drawing.Point(6, 16);
            lblMinBW.Name = "lblMinBW";
            lblMinBW.Size = new System.Drawing.Size(104, 13);
            lblMinBW.TabIndex = 0;
            lblMinBW.Text = "Minimum Bandwidth:";
            // 
            // lblTdmGrantLen
            // 
            lblTdmGrantLen.AutoSize = true;
            lblTdmGrantLen.Location = new System.Drawing.Point(-3, 24);
            lblTdmGrantLen.Name = "lblTdmGrantLen";
            lblTdmGrantLen.Size = new System.Drawing.Size(99, 13);
            lblTdmGrantLen.TabIndex = 0;
            lblTdmGrantLen.Text = "TDM Grant Length:";
            lblTdmGrantLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTdmRate
            // 
            lblTdmRate.AutoSize = true;
            lblTdmRate.Location = new System.Drawing.Point(-3, 2);
            lblTdmRate.Name = "lblTdmRate";
            lblTdmRate.Size = new System.Drawing.Size(60, 13);
            lblTdmRate.TabIndex = 0;
            lblTdmRate.Text = "TDM Rate:";
            lblTdmRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(-3, 2);
            label7.Name = "lblDbaMode";
            label7.Size = new System.Drawing.Size(62, 13);
            label7.TabIndex = 0;
            label7.Text = "DBA Mode:";
            // 
            // chkEnableMin
            // 
            this.chkEnableMin.AutoSize = true;
            this.chkEnableMin.Location = new System.Drawing.Point(156, 30);
            this.chkEnableMin.Margin = new System.Windows.Forms.Padding(0);
            this.chkEnableMin.Name = "chkEnableMin";
            this.chkEnableMin.Size = new System.Drawing.Size(65, 17);
            this.chkEnableMin.TabIndex = 2;
            this.chkEnableMin.Text = "Enabled";
            this.chkEnableMin.UseVisualStyleBackColor = true;
            this.chkEnableMin.CheckedChanged += new System.EventHandler(this.chkEnableMin_CheckedChanged);
            // 
            // chkEnableMax
            // 
            this.chkEnableMax.AutoSize = true;
            this.chkEnableMax.Location = new System.Drawing.Point(400, 30);
            this.chkEnableMax.Margin = new System.Windows.Forms.Padding(0);
            this.chkEnableMax.Name = "chkEnableMax";
            this.chkEnableMax.Size = new System.Drawing.Size(65, 17);
            this.chkEnableMax.TabIndex = 5;
            this.chkEnableMax.Text = "Enabled";
            this.chkEnableMax.UseVisualStyleBackColor = true;
            this.chkEnableMax.CheckedChanged += new System.EventHandler(this.chkEnableMax_CheckedChanged);
            // 
            // grpMax
            // 
            this.grpMax.Controls.Add(this.spinMaxBWMbps);
            this.grpMax.Controls.Add(lblBestEffortBurst);
            this.grpMax.Controls.Add(this.lblBestEffortBW);
            this.grpMax.Controls.Add(lblMaxSched);
            this.grpMax.Controls.Add(lblMaxPri);
            this.grpMax.Controls.Add(this.spinMaxSchedLvl);
            this.grpMax.Controls.Add(this.spinMaxBWKbps);
            this.grpMax.Controls.Add(lblMaxBW);
            this.grpMax.Controls.Add(this.spinBestEffortBurst);
            this.grpMax.Controls.Add(this.spinMaxWeight);
            this.grpMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMax.Location = new System.Drawing.Point(244, 28);
            this.grpMax.Name = "grpMax";
            this.grpMax.Size = new System.Drawing.Size(237, 175);
            this.grpMax.TabIndex = 3;
            this.grpMax.TabStop = false;
            this.grpMax.Text = "Maximum Shaper";
            // 
            // spinMaxBWMbps
            // 
            this.spinMaxBWMbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxBWMbps.Location = new System.Drawing.Point(13, 32);
            this.spinMaxBWMbps.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinMaxBWMbps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxBWMbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMaxBWMbps.Name = "spinMaxBWMbps";
            this.spinMaxBWMbps.Size = new System.Drawing.Size(210, 21);
            this.spinMaxBWMbps.TabIndex = 0;
            this.spinMaxBWMbps.ThousandsSeparator = true;
            this.spinMaxBWMbps.UnitsLabel = " Mbps";
            this.spinMaxBWMbps.UnitsLabelWidth = 110;
            this.spinMaxBWMbps.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxBWMbps.ValueChanged += new System.EventHandler(this.spinMaxBWMbps_ValueChanged);
            // 
            // spinBestEffortBurst
            // 
            this.spinBestEffortBurst.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBestEffortBurst.Location = new System.Drawing.Point(112, 132);
            this.spinBestEffortBurst.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinBestEffortBurst.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBestEffortBurst.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinBestEffortBurst.Name = "spinBestEffortBurst";
            this.spinBestEffortBurst.Size = new System.Drawing.Size(122, 21);
            this.spinBestEffortBurst.TabIndex = 4;
            this.spinBestEffortBurst.ThousandsSeparator = true;
            this.spinBestEffortBurst.UnitsLabel = "Kbytes";
            this.spinBestEffortBurst.UnitsLabelWidth = 70;
            this.spinBestEffortBurst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBestEffortBurst.ValueChanged += new System.EventHandler(this.spinBestEffortBurst_ValueChanged);
            // 
            // lblBestEffortBW
            // 
            this.lblBestEffortBW.AutoSize = true;
            this.lblBestEffortBW.Location = new System.Drawing.Point(6, 155);
            this.lblBestEffortBW.Name = "lblBestEffortBW";
            this.lblBestEffortBW.Size = new System.Drawing.Size(148, 13);
            this.lblBestEffortBW.TabIndex = 0;
            this.lblBestEffortBW.Text = "Best-Effort Bandwidth: 0 Kbps";
            // 
            // spinMaxWeight
            // 
            this.spinMaxWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxWeight.Location = new System.Drawing.Point(112, 103);
            this.spinMaxWeight.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinMaxWeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMaxWeight.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMaxWeight.Name = "spinMaxWeight";
            this.spinMaxWeight.Size = new System.Drawing.Size(122, 21);
            this.spinMaxWeight.TabIndex = 3;
            this.spinMaxWeight.UnitsLabel = "Kbytes";
            this.spinMaxWeight.UnitsLabelWidth = 70;
            this.spinMaxWeight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMaxWeight.ValueChanged += new System.EventHandler(this.spinMaxWeight_ValueChanged);
            // 
            // spinMaxSchedLvl
            // 
            this.spinMaxSchedLvl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxSchedLvl.Location = new System.Drawing.Point(112, 81);
            this.spinMaxSchedLvl.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinMaxSchedLvl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxSchedLvl.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMaxSchedLvl.Name = "spinMaxSchedLvl";
            this.spinMaxSchedLvl.Size = new System.Drawing.Size(52, 21);
            this.spinMaxSchedLvl.TabIndex = 2;
            this.spinMaxSchedLvl.ThousandsSeparator = true;
            this.spinMaxSchedLvl.UnitsLabel = " Kbytes";
            this.spinMaxSchedLvl.UnitsLabelWidth = 0;
            this.spinMaxSchedLvl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMaxSchedLvl.ValueChanged += new System.EventHandler(this.spinMaxSchedLvl_ValueChanged);
            // 
            // spinMaxBWKbps
            // 
            this.spinMaxBWKbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxBWKbps.Location = new System.Drawing.Point(13, 54);
            this.spinMaxBWKbps.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spinMaxBWKbps.Minimum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinMaxBWKbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMaxBWKbps.Name = "spinMaxBWKbps";
            this.spinMaxBWKbps.Size = new System.Drawing.Size(210, 21);
            this.spinMaxBWKbps.TabIndex = 1;
            this.spinMaxBWKbps.ThousandsSeparator = true;
            this.spinMaxBWKbps.UnitsLabel = " Kbps";
            this.spinMaxBWKbps.UnitsLabelWidth = 110;
            this.spinMaxBWKbps.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinMaxBWKbps.ValueChanged += new System.EventHandler(this.spinMaxBWKbps_ValueChanged);
            // 
            // grpMin
            // 
            this.grpMin.Controls.Add(this.spinMinBWKbps);
            this.grpMin.Controls.Add(this.spinMinBWMbps);
            this.grpMin.Controls.Add(lblGuaranteedBurst);
            this.grpMin.Controls.Add(this.lblGuaranteedBW);
            this.grpMin.Controls.Add(lblMinSched);
            this.grpMin.Controls.Add(lblMinPri);
            this.grpMin.Controls.Add(this.spinMinSchedLvl);
            this.grpMin.Controls.Add(lblMinBW);
            this.grpMin.Controls.Add(this.spinGuaranteedBurst);
            this.grpMin.Controls.Add(this.spinMinWeight);
            this.grpMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMin.Location = new System.Drawing.Point(0, 28);
            this.grpMin.Name = "grpMin";
            this.grpMin.Size = new System.Drawing.Size(237, 175);
            this.grpMin.TabIndex = 1;
            this.grpMin.TabStop = false;
            this.grpMin.Text = "Minimum Shaper";
            // 
            // spinMinBWKbps
            // 
            this.spinMinBWKbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinBWKbps.Location = new System.Drawing.Point(14, 54);
            this.spinMinBWKbps.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.spinMinBWKbps.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBWKbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMinBWKbps.Name = "spinMinBWKbps";
            this.spinMinBWKbps.Size = new System.Drawing.Size(210, 21);
            this.spinMinBWKbps.TabIndex = 1;
            this.spinMinBWKbps.ThousandsSeparator = true;
            this.spinMinBWKbps.UnitsLabel = " Kbps";
            this.spinMinBWKbps.UnitsLabelWidth = 110;
            this.spinMinBWKbps.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBWKbps.ValueChanged += new System.EventHandler(this.spinMinBWKbps_ValueChanged);
            // 
            // spinMinBWMbps
            // 
            this.spinMinBWMbps.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinBWMbps.Location = new System.Drawing.Point(14, 32);
            this.spinMinBWMbps.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinMinBWMbps.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBWMbps.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMinBWMbps.Name = "spinMinBWMbps";
            this.spinMinBWMbps.Size = new System.Drawing.Size(210, 21);
            this.spinMinBWMbps.TabIndex = 0;
            this.spinMinBWMbps.ThousandsSeparator = true;
            this.spinMinBWMbps.UnitsLabel = " Mbps";
            this.spinMinBWMbps.UnitsLabelWidth = 110;
            this.spinMinBWMbps.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinBWMbps.ValueChanged += new System.EventHandler(this.spinMinBWMbps_ValueChanged);
            // 
            // spinGuaranteedBurst
            // 
            this.spinGuaranteedBurst.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinGuaranteedBurst.Location = new System.Drawing.Point(113, 132);
            this.spinGuaranteedBurst.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinGuaranteedBurst.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinGuaranteedBurst.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinGuaranteedBurst.Name = "spinGuaranteedBurst";
            this.spinGuaranteedBurst.Size = new System.Drawing.Size(122, 21);
            this.spinGuaranteedBurst.TabIndex = 4;
            this.spinGuaranteedBurst.ThousandsSeparator = true;
            this.spinGuaranteedBurst.UnitsLabel = "Kbytes";
            this.spinGuaranteedBurst.UnitsLabelWidth = 70;
            this.spinGuaranteedBurst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinGuaranteedBurst.ValueChanged += new System.EventHandler(this.spinGuaranteedBurst_ValueChanged);
            // 
            // lblGuaranteedBW
            // 
            this.lblGuaranteedBW.AutoSize = true;
            this.lblGuaranteedBW.Location = new System.Drawing.Point(7, 155);
            this.lblGuaranteedBW.Name = "lblGuaranteedBW";
            this.lblGuaranteedBW.Size = new System.Drawing.Size(155, 13);
            this.lblGuaranteedBW.TabIndex = 0;
            this.lblGuaranteedBW.Text = "Guaranteed Bandwidth: 0 Kbps";
            // 
            // spinMinWeight
            // 
            this.spinMinWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinWeight.Location = new System.Drawing.Point(113, 103);
            this.spinMinWeight.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinMinWeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMinWeight.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMinWeight.Name = "spinMinWeight";
            this.spinMinWeight.Size = new System.Drawing.Size(122, 21);
            this.spinMinWeight.TabIndex = 3;
            this.spinMinWeight.UnitsLabel = "Kbytes";
            this.spinMinWeight.UnitsLabelWidth = 70;
            this.spinMinWeight.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinMinWeight.ValueChanged += new System.EventHandler(this.spinMinWeight_ValueChanged);
            // 
            // spinMinSchedLvl
            // 
            this.spinMinSchedLvl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinSchedLvl.Location = new System.Drawing.Point(113, 81);
            this.spinMinSchedLvl.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinMinSchedLvl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinSchedLvl.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinMinSchedLvl.Name = "spinMinSchedLvl";
            this.spinMinSchedLvl.Size = new System.Drawing.Size(52, 21);
            this.spinMinSchedLvl.TabIndex = 2;
            this.spinMinSchedLvl.ThousandsSeparator = true;
            this.spinMinSchedLvl.UnitsLabel = " Kbytes";
            this.spinMinSchedLvl.UnitsLabelWidth = 0;
            this.spinMinSchedLvl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinMinSchedLvl.ValueChanged += new System.EventHandler(this.spinMinSchedLvl_ValueChanged);
            // 
            // grpDbaParams
            // 
            this.grpDbaParams.Controls.Add(this.pnlDbaTdm);
            this.grpDbaParams.Controls.Add(this.pnlDbaDynamic);
            this.grpDbaParams.Controls.Add(this.chkForceReport);
            this.grpDbaParams.Location = new System.Drawing.Point(0, 209);
            this.grpDbaParams.Name = "grpDbaParams";
            this.grpDbaParams.Size = new System.Drawing.Size(481, 96);
            this.grpDbaParams.TabIndex = 5;
            this.grpDbaParams.TabStop = false;
            this.grpDbaParams.Text = "DBA Parameters";
            // 
            // pnlDbaTdm
            // 
            this.pnlDbaTdm.Controls.Add(this.spinTdmGrantLen);
            this.pnlDbaTdm.Controls.Add(this.spinTdmRate);
            this.pnlDbaTdm.Controls.Add(lblTdmGrantLen);
            this.pnlDbaTdm.Controls.Add(lblTdmRate);
            this.pnlDbaTdm.Location = new System.Drawing.Point(178, 42);
            this.pnlDbaTdm.Name = "pnlDbaTdm";
            this.pnlDbaTdm.Size = new System.Drawing.Size(297, 49);
            this.pnlDbaTdm.TabIndex = 2;
            // 
            // spinTdmGrantLen
            // 
            this.spinTdmGrantLen.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTdmGrantLen.Location = new System.Drawing.Point(102, 22);
            this.spinTdmGrantLen.Maximum = new decimal(new int[] {
            131072,
            0,
            0,
            0});
            this.spinTdmGrantLen.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTdmGrantLen.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinTdmGrantLen.Name = "spinTdmGrantLen";
            this.spinTdmGrantLen.Size = new System.Drawing.Size(118, 21);
            this.spinTdmGrantLen.TabIndex = 1;
            this.spinTdmGrantLen.ThousandsSeparator = true;
            this.spinTdmGrantLen.UnitsLabel = "bytes";
            this.spinTdmGrantLen.UnitsLabelWidth = 40;
            this.spinTdmGrantLen.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTdmGrantLen.ValueChanged += new System.EventHandler(this.spinTdmGrantLen_ValueChanged);
            // 
            // spinTdmRate
            // 
            this.spinTdmRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTdmRate.Location = new System.Drawing.Point(102, 0);
            this.spinTdmRate.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.spinTdmRate.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTdmRate.Multiplier = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.spinTdmRate.Name = "spinTdmRate";
            this.spinTdmRate.Size = new System.Drawing.Size(178, 21);
            this.spinTdmRate.TabIndex = 0;
            this.spinTdmRate.ThousandsSeparator = true;
            this.spinTdmRate.UnitsLabel = "x250us = $total:2ms";
            this.spinTdmRate.UnitsLabelWidth = 100;
            this.spinTdmRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTdmRate.ValueChanged += new System.EventHandler(this.spinTdmRate_ValueChanged);
            // 
            // pnlDbaDynamic
            // 
            this.pnlDbaDynamic.Controls.Add(this.spinPollingPriLvl);
            this.pnlDbaDynamic.Controls.Add(this.lblPollingPriLvl);
            this.pnlDbaDynamic.Location = new System.Drawing.Point(6, 42);
            this.pnlDbaDynamic.Name = "pnlDbaDynamic";
            this.pnlDbaDynamic.Size = new System.Drawing.Size(166, 49);
            this.pnlDbaDynamic.TabIndex = 1;
            // 
            // spinPollingPriLvl
            // 
            this.spinPollingPriLvl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPollingPriLvl.Location = new System.Drawing.Point(126, 0);
            this.spinPollingPriLvl.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinPollingPriLvl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPollingPriLvl.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinPollingPriLvl.Name = "spinPollingPriLvl";
            this.spinPollingPriLvl.Size = new System.Drawing.Size(35, 21);
            this.spinPollingPriLvl.TabIndex = 0;
            this.spinPollingPriLvl.ThousandsSeparator = true;
            this.spinPollingPriLvl.UnitsLabel = " Kbytes";
            this.spinPollingPriLvl.UnitsLabelWidth = 0;
            this.spinPollingPriLvl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPollingPriLvl.ValueChanged += new System.EventHandler(this.spinPollingPriLvl_ValueChanged);
            // 
            // lblPollingPriLvl
            // 
            this.lblPollingPriLvl.AutoSize = true;
            this.lblPollingPriLvl.Location = new System.Drawing.Point(-3, 2);
            this.lblPollingPriLvl.Name = "lblPollingPriLvl";
            this.lblPollingPriLvl.Size = new System.Drawing.Size(70, 13);
            this.lblPollingPriLvl.TabIndex = 0;
            this.lblPollingPriLvl.Text = "Polling Level:";
            this.lblPollingPriLvl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkForceReport
            // 
            this.chkForceReport.AutoSize = true;
            this.chkForceReport.Location = new System.Drawing.Point(6, 19);
            this.chkForceReport.Name = "chkForceReport";
            this.chkForceReport.Size = new System.Drawing.Size(363, 17);
            this.chkForceReport.TabIndex = 0;
            this.chkForceReport.Text = "Force Report (Each Grant from the OLT Forces a Report from the ONU)";
            this.chkForceReport.UseVisualStyleBackColor = true;
            this.chkForceReport.CheckedChanged += new System.EventHandler(this.chkForceReport_CheckedChanged);
            // 
            // pnlDbaMode
            // 
            this.pnlDbaMode.Controls.Add(this.radioDbaDynamicAndTdm);
            this.pnlDbaMode.Controls.Add(this.radioDbaTdm);
            this.pnlDbaMode.Controls.Add(this.radioDbaDynamic);
            this.pnlDbaMode.Controls.Add(label7);
            this.pnlDbaMode.Location = new System.Drawing.Point(0, 0);
            this.pnlDbaMode.Name = "pnlDbaMode";
            this.pnlDbaMode.Size = new System.Drawing.Size(481, 22);
            this.pnlDbaMode.TabIndex = 0;
            // 
            // radioDbaDynamicAndTdm
            // 
            this.radioDbaDynamicAndTdm.AutoSize = true;
            this.radioDbaDynamicAndTdm.Location = new System.Drawing.Point(195, 0);
            this.radioDbaDynamicAndTdm.Name = "radioDbaDynamicAndTdm";
            this.radioDbaDynamicAndTdm.Size = new System.Drawing.Size(102, 17);
            this.radioDbaDynamicAndTdm.TabIndex = 2;
            this.radioDbaDynamicAndTdm.Text = "Dynamic + TDM";
            this.radioDbaDynamicAndTdm.UseVisualStyleBackColor = true;
            this.radioDbaDynamicAndTdm.CheckedChanged += new System.EventHandler(this.radioDbaDynamicAndTdm_CheckedChanged);
            // 
            // radioDbaTdm
            // 
            this.radioDbaTdm.AutoSize = true;
            this.radioDbaTdm.Location = new System.Drawing.Point(140, 0);
            this.radioDbaTdm.Name = "radioDbaTdm";
            this.radioDbaTdm.Size = new System.Drawing.Size(49, 17);
            this.radioDbaTdm.TabIndex = 1;
            this.radioDbaTdm.Text = "TDM";
            this.radioDbaTdm.UseVisualStyleBackColor = true;
            this.radioDbaTdm.CheckedChanged += new System.EventHandler(this.radioDbaTdm_CheckedChanged);
            // 
            // radioDbaDynamic
            // 
            this.radioDbaDynamic.AutoSize = true;
            this.radioDbaDynamic.Checked = true;
            this.radioDbaDynamic.Location = new System.Drawing.Point(68, 0);
            this.radioDbaDynamic.Name = "radioDbaDynamic";
            this.radioDbaDynamic.Size = new System.Drawing.Size(66, 17);
            this.radioDbaDynamic.TabIndex = 0;
            this.radioDbaDynamic.TabStop = true;
            this.radioDbaDynamic.Text = "Dynamic";
            this.radioDbaDynamic.UseVisualStyleBackColor = true;
            this.radioDbaDynamic.CheckedChanged += new System.EventHandler(this.radioDbaDynamic_CheckedChanged);
            // 
            // errProvWarning
            // 
            this.errProvWarning.ContainerControl = this;
            this.errProvWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("errProvWarning.Icon")));
            // 
            // SlaParamsEditorAdvancedMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlDbaMode);
            this.Controls.Add(this.grpDbaParams);
            this.Controls.Add(this.chkEnableMin);
            this.Controls.Add(this.chkEnableMax);
            this.Controls.Add(this.grpMax);
            this.Controls.Add(this.grpMin);
            this.Name = "SlaParamsEditorAdvancedMode";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(482, 307);
            this.grpMax.ResumeLayout(false);
            this.grpMax.PerformLayout();
            this.grpMin.ResumeLayout(false);
            this.grpMin.PerformLayout();
            this.grpDbaParams.ResumeLayout(false);
            this.grpDbaParams.PerformLayout();
            this.pnlDbaTdm.ResumeLayout(false);
            this.pnlDbaTdm.PerformLayout();
            this.pnlDbaDynamic.ResumeLayout(false);
            this.pnlDbaDynamic.PerformLayout();
            this.pnlDbaMode.ResumeLayout(false);
            this.pnlDbaMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errProvWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnableMin;
        private System.Windows.Forms.CheckBox chkEnableMax;
        private System.Windows.Forms.GroupBox grpMax;
        private System.Windows.Forms.Label lblBestEffortBW;
        private System.Windows.Forms.GroupBox grpMin;
        private System.Windows.Forms.Label lblGuaranteedBW;
        private System.Windows.Forms.GroupBox grpDbaParams;
        private System.Windows.Forms.Panel pnlDbaTdm;
        private System.Windows.Forms.Panel pnlDbaDynamic;
        private System.Windows.Forms.Label lblPollingPriLvl;
        private System.Windows.Forms.CheckBox chkForceReport;
        private System.Windows.Forms.Panel pnlDbaMode;
        private System.Windows.Forms.RadioButton radioDbaDynamicAndTdm;
        private System.Windows.Forms.RadioButton radioDbaTdm;
        private System.Windows.Forms.RadioButton radioDbaDynamic;
        private System.Windows.Forms.ErrorProvider errProvWarning;
        private SharedControls.SpinnerWithUnits spinMinBWKbps;
        private SharedControls.SpinnerWithUnits spinMinBWMbps;
        private SharedControls.SpinnerWithUnits spinGuaranteedBurst;
        private SharedControls.SpinnerWithUnits spinMinWeight;
        private SharedControls.SpinnerWithUnits spinMinSchedLvl;
        private SharedControls.SpinnerWithUnits spinMaxBWMbps;
        private SharedControls.SpinnerWithUnits spinBestEffortBurst;
        private SharedControls.SpinnerWithUnits spinMaxWeight;
        private SharedControls.SpinnerWithUnits spinMaxSchedLvl;
        private SharedControls.SpinnerWithUnits spinMaxBWKbps;
        private SharedControls.SpinnerWithUnits spinPollingPriLvl;
        private SharedControls.SpinnerWithUnits spinTdmGrantLen;
        private SharedControls.SpinnerWithUnits spinTdmRate;
    }
}

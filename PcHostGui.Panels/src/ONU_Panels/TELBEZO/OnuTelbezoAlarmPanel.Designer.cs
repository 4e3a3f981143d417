namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    partial class OnuTelbezoAlarmPanel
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
            this.radioDeactivated = new System.Windows.Forms.RadioButton();
            this.radioActivated = new System.Windows.Forms.RadioButton();
            this.lblAlarmState = new System.Windows.Forms.Label();
            this.comboAlarmID = new System.Windows.Forms.ComboBox();
            this.lblAlarmId = new System.Windows.Forms.Label();
            this.btnEnableAll = new System.Windows.Forms.Button();
            this.btnDisableAll = new System.Windows.Forms.Button();
            this.pnlThreshold = new System.Windows.Forms.Panel();
            this.spinClearingThreshold = new SharedControls.SpinnerWithUnits();
            this.lblClearingThreshold = new System.Windows.Forms.Label();
            this.lblAlarmThreshold = new System.Windows.Forms.Label();
            this.spinAlarmThreshold = new SharedControls.SpinnerWithUnits();
            this.pnlThreshold.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioDeactivated
            // 
            this.radioDeactivated.AutoSize = true;
            this.radioDeactivated.Location = new System.Drawing.Point(181, 34);
            this.radioDeactivated.Name = "radioDeactivated";
            this.radioDeactivated.Size = new System.Drawing.Size(66, 17);
            this.radioDeactivated.TabIndex = 2;
            this.radioDeactivated.TabStop = true;
            this.radioDeactivated.Text = "Disabled";
            this.radioDeactivated.UseVisualStyleBackColor = true;
            // 
            // radioActivated
            // 
            this.radioActivated.AutoSize = true;
            this.radioActivated.Checked = true;
            this.radioActivated.Location = new System.Drawing.Point(111, 34);
            this.radioActivated.Name = "radioActivated";
            this.radioActivated.Size = new System.Drawing.Size(64, 17);
            this.radioActivated.TabIndex = 1;
            this.radioActivated.TabStop = true;
            this.radioActivated.Text = "Enabled";
            this.radioActivated.UseVisualStyleBackColor = true;
            this.radioActivated.CheckedChanged += new System.EventHandler(this.radioActivated_CheckedChanged);
            // 
            // lblAlarmState
            // 
            this.lblAlarmState.AutoSize = true;
            this.lblAlarmState.Location = new System.Drawing.Point(7, 36);
            this.lblAlarmState.Name = "lblAlarmState";
            this.lblAlarmState.Size = new System.Drawing.Size(64, 13);
            this.lblAlarmState.TabIndex = 0;
            this.lblAlarmState.Text = "Alarm State:";
            // 
            // comboAlarmID
            // 
            this.comboAlarmID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlarmID.FormattingEnabled = true;
            this.comboAlarmID.Location = new System.Drawing.Point(111, 7);
            this.comboAlarmID.Name = "comboAlarmID";
            this.comboAlarmID.Size = new System.Drawing.Size(219, 21);
            this.comboAlarmID.TabIndex = 0;
            this.comboAlarmID.SelectedIndexChanged += new System.EventHandler(this.comboAlarmID_SelectedIndexChanged);
            // 
            // lblAlarmId
            // 
            this.lblAlarmId.AutoSize = true;
            this.lblAlarmId.Location = new System.Drawing.Point(7, 10);
            this.lblAlarmId.Name = "lblAlarmId";
            this.lblAlarmId.Size = new System.Drawing.Size(50, 13);
            this.lblAlarmId.TabIndex = 0;
            this.lblAlarmId.Text = "Alarm ID:";
            // 
            // btnEnableAll
            // 
            this.btnEnableAll.Location = new System.Drawing.Point(10, 116);
            this.btnEnableAll.Name = "btnEnableAll";
            this.btnEnableAll.Size = new System.Drawing.Size(95, 23);
            this.btnEnableAll.TabIndex = 4;
            this.btnEnableAll.Text = "Enable All";
            this.btnEnableAll.UseVisualStyleBackColor = true;
            this.btnEnableAll.Click += new System.EventHandler(this.btnEnableAll_Click);
            // 
            // btnDisableAll
            // 
            this.btnDisableAll.Location = new System.Drawing.Point(111, 116);
            this.btnDisableAll.Name = "btnDisableAll";
            this.btnDisableAll.Size = new System.Drawing.Size(95, 23);
            this.btnDisableAll.TabIndex = 5;
            this.btnDisableAll.Text = "Disable All";
            this.btnDisableAll.UseVisualStyleBackColor = true;
            this.btnDisableAll.Click += new System.EventHandler(this.btnDisableAll_Click);
            // 
            // pnlThreshold
            // 
            this.pnlThreshold.Controls.Add(this.spinClearingThreshold);
            this.pnlThreshold.Controls.Add(this.lblClearingThreshold);
            this.pnlThreshold.Controls.Add(this.lblAlarmThreshold);
            this.pnlThreshold.Controls.Add(this.spinAlarmThreshold);
            this.pnlThreshold.Location = new System.Drawing.Point(10, 57);
            this.pnlThreshold.Name = "pnlThreshold";
            this.pnlThreshold.Size = new System.Drawing.Size(497, 54);
            this.pnlThreshold.TabIndex = 3;
            // 
            // spinClearingThreshold
            // 
            this.spinClearingThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinClearingThreshold.Location = new System.Drawing.Point(101, 27);
            this.spinClearingThreshold.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinClearingThreshold.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinClearingThreshold.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinClearingThreshold.Name = "spinClearingThreshold";
            this.spinClearingThreshold.Size = new System.Drawing.Size(299, 21);
            this.spinClearingThreshold.TabIndex = 1;
            this.spinClearingThreshold.UnitsLabelWidth = 200;
            this.spinClearingThreshold.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinClearingThreshold.ValueChanged += new System.EventHandler(this.spinClearingThreshold_ValueChanged);
            // 
            // lblClearingThreshold
            // 
            this.lblClearingThreshold.AutoSize = true;
            this.lblClearingThreshold.Location = new System.Drawing.Point(-3, 30);
            this.lblClearingThreshold.Name = "lblClearingThreshold";
            this.lblClearingThreshold.Size = new System.Drawing.Size(98, 13);
            this.lblClearingThreshold.TabIndex = 0;
            this.lblClearingThreshold.Text = "Clearing Threshold:";
            // 
            // lblAlarmThreshold
            // 
            this.lblAlarmThreshold.AutoSize = true;
            this.lblAlarmThreshold.Location = new System.Drawing.Point(-3, 3);
            this.lblAlarmThreshold.Name = "lblAlarmThreshold";
            this.lblAlarmThreshold.Size = new System.Drawing.Size(57, 13);
            this.lblAlarmThreshold.TabIndex = 0;
            this.lblAlarmThreshold.Text = "Threshold:";
            // 
            // spinAlarmThreshold
            // 
            this.spinAlarmThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinAlarmThreshold.Location = new System.Drawing.Point(101, 0);
            this.spinAlarmThreshold.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinAlarmThreshold.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAlarmThreshold.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinAlarmThreshold.Name = "spinAlarmThreshold";
            this.spinAlarmThreshold.Size = new System.Drawing.Size(299, 21);
            this.spinAlarmThreshold.TabIndex = 0;
            this.spinAlarmThreshold.UnitsLabelWidth = 200;
            this.spinAlarmThreshold.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAlarmThreshold.ValueChanged += new System.EventHandler(this.spinAlarmThreshold_ValueChanged);
            // 
            // OnuTelbezoAlarmPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlThreshold);
            this.Controls.Add(this.btnDisableAll);
            this.Controls.Add(this.btnEnableAll);
            this.Controls.Add(this.radioDeactivated);
            this.Controls.Add(this.radioActivated);
            this.Controls.Add(this.lblAlarmState);
            this.Controls.Add(this.comboAlarmID);
            this.Controls.Add(this.lblAlarmId);
            this.Name = "OnuTelbezoAlarmPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(540, 303);
            this.pnlThreshold.ResumeLayout(false);
            this.pnlThreshold.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioDeactivated;
        private System.Windows.Forms.RadioButton radioActivated;
        private System.Windows.Forms.Label lblAlarmState;
        private System.Windows.Forms.ComboBox comboAlarmID;
        private System.Windows.Forms.Label lblAlarmId;
        private System.Windows.Forms.Button btnEnableAll;
        private System.Windows.Forms.Button btnDisableAll;
        private System.Windows.Forms.Panel pnlThreshold;
        private SharedControls.SpinnerWithUnits spinClearingThreshold;
        private System.Windows.Forms.Label lblClearingThreshold;
        private System.Windows.Forms.Label lblAlarmThreshold;
        private SharedControls.SpinnerWithUnits spinAlarmThreshold;
    }
}

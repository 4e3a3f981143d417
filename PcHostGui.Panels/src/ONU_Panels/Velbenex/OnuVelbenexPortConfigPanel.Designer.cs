using System.ComponentModel;
using System.Windows.Forms;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    partial class OnuVelbenexPortConfigPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.lblSpeed = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.chkAutonegotiation = new System.Windows.Forms.CheckBox();
            this.numSpeed = new SharedControls.SpinnerWithUnits();
            this.lblDuplex = new System.Windows.Forms.Label();
            this.radioHalfDuplex = new System.Windows.Forms.RadioButton();
            this.radioFullDuplex = new System.Windows.Forms.RadioButton();
            this.lblLearningLimit = new System.Windows.Forms.Label();
            this.numLearningLimit = new Utilities.NumericSpinner();
            this.chkFlowControl = new System.Windows.Forms.CheckBox();
            this.lblLinkStatus = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLearningLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(6, 52);
            this.lblSpeed.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(186, 21);
            this.lblSpeed.TabIndex = 0;
            this.lblSpeed.Text = "Speed:";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(6, 6);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(170, 17);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.Text = "Port Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // chkAutonegotiation
            // 
            this.chkAutonegotiation.AutoSize = true;
            this.chkAutonegotiation.Location = new System.Drawing.Point(6, 29);
            this.chkAutonegotiation.Name = "chkAutonegotiation";
            this.chkAutonegotiation.Size = new System.Drawing.Size(205, 17);
            this.chkAutonegotiation.TabIndex = 1;
            this.chkAutonegotiation.Text = "Autonegotiation Enabled";
            this.chkAutonegotiation.UseVisualStyleBackColor = true;
            this.chkAutonegotiation.CheckedChanged += new System.EventHandler(this.chkAutonegotiation_CheckedChanged);
            // 
            // numSpeed
            // 
            this.numSpeed.Increment = 1;
            this.numSpeed.Location = new System.Drawing.Point(61, 52);
            this.numSpeed.Maximum = 16777215;
            this.numSpeed.Minimum = 0;
            this.numSpeed.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(240, 21);
            this.numSpeed.TabIndex = 2;
            this.numSpeed.UnitsLabel = " Mbps";
            this.numSpeed.UnitsLabelWidth = 80;
            this.numSpeed.Value = 0;
            this.numSpeed.ValueChanged += new System.EventHandler(this.numSpeed_ValueChanged);
            // 
            // lblDuplex
            // 
            this.lblDuplex.Location = new System.Drawing.Point(6, 79);
            this.lblDuplex.Margin = new System.Windows.Forms.Padding(3);
            this.lblDuplex.Name = "lblDuplex";
            this.lblDuplex.Size = new System.Drawing.Size(49, 17);
            this.lblDuplex.TabIndex = 0;
            this.lblDuplex.Text = "Duplex:";
            this.lblDuplex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioHalfDuplex
            // 
            this.radioHalfDuplex.AutoSize = true;
            this.radioHalfDuplex.Location = new System.Drawing.Point(61, 79);
            this.radioHalfDuplex.Name = "radioHalfDuplex";
            this.radioHalfDuplex.Size = new System.Drawing.Size(182, 17);
            this.radioHalfDuplex.TabIndex = 3;
            this.radioHalfDuplex.TabStop = true;
            this.radioHalfDuplex.Text = "Half Duplex";
            this.radioHalfDuplex.UseVisualStyleBackColor = true;
            this.radioHalfDuplex.CheckedChanged += new System.EventHandler(this.radioHalfDuplex_CheckedChanged);
            // 
            // radioFullDuplex
            // 
            this.radioFullDuplex.AutoSize = true;
            this.radioFullDuplex.Location = new System.Drawing.Point(147, 79);
            this.radioFullDuplex.Name = "radioFullDuplex";
            this.radioFullDuplex.Size = new System.Drawing.Size(179, 17);
            this.radioFullDuplex.TabIndex = 4;
            this.radioFullDuplex.TabStop = true;
            this.radioFullDuplex.Text = "Full Duplex";
            this.radioFullDuplex.UseVisualStyleBackColor = true;
            // 
            // lblLearningLimit
            // 
            this.lblLearningLimit.Location = new System.Drawing.Point(6, 102);
            this.lblLearningLimit.Margin = new System.Windows.Forms.Padding(3);
            this.lblLearningLimit.Name = "lblLearningLimit";
            this.lblLearningLimit.Size = new System.Drawing.Size(237, 20);
            this.lblLearningLimit.TabIndex = 0;
            this.lblLearningLimit.Text = "Maximum Learned Entries:";
            this.lblLearningLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLearningLimit
            // 
            this.numLearningLimit.Location = new System.Drawing.Point(147, 102);
            this.numLearningLimit.Name = "numLearningLimit";
            this.numLearningLimit.Size = new System.Drawing.Size(131, 20);
            this.numLearningLimit.TabIndex = 5;
            this.numLearningLimit.Value = 0;
            this.numLearningLimit.ValueChanged += new System.EventHandler(this.numLearningLimit_ValueChanged);
            // 
            // chkFlowControl
            // 
            this.chkFlowControl.AutoSize = true;
            this.chkFlowControl.Location = new System.Drawing.Point(9, 128);
            this.chkFlowControl.Name = "chkFlowControl";
            this.chkFlowControl.Size = new System.Drawing.Size(168, 17);
            this.chkFlowControl.TabIndex = 6;
            this.chkFlowControl.Text = "Flow Control Enabled";
            this.chkFlowControl.UseVisualStyleBackColor = true;
            this.chkFlowControl.CheckedChanged += new System.EventHandler(this.chkFlowControl_CheckedChanged);
            // 
            // lblLinkStatus
            // 
            this.lblLinkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinkStatus.Location = new System.Drawing.Point(6, 151);
            this.lblLinkStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblLinkStatus.Name = "lblLinkStatus";
            this.lblLinkStatus.Size = new System.Drawing.Size(320, 21);
            this.lblLinkStatus.TabIndex = 0;
            this.lblLinkStatus.Text = "Link Status: Unknown";
            this.lblLinkStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.Location = new System.Drawing.Point(6, 243);
            this.lblWarning.Margin = new System.Windows.Forms.Padding(3);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(390, 103);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Warning: Some of this provisioning cannot be read from the ONU.\nThis provisioning" +
                " can be applied to the ONU, but there is no way\nto determine the current values" +
                " without sending them.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // OnuVelbenexPortConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lblLinkStatus);
            this.Controls.Add(this.chkFlowControl);
            this.Controls.Add(this.numLearningLimit);
            this.Controls.Add(this.lblLearningLimit);
            this.Controls.Add(this.radioFullDuplex);
            this.Controls.Add(this.radioHalfDuplex);
            this.Controls.Add(this.lblDuplex);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.chkAutonegotiation);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.lblSpeed);
            this.Name = "OnuVelbenexPortConfigPanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numLearningLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblSpeed;
        private CheckBox chkEnabled;
        private CheckBox chkAutonegotiation;
        private SharedControls.SpinnerWithUnits numSpeed;
        private Label lblDuplex;
        private RadioButton radioHalfDuplex;
        private RadioButton radioFullDuplex;
        private Label lblLearningLimit;
        private Utilities.NumericSpinner numLearningLimit;
        private CheckBox chkFlowControl;
        private Label lblLinkStatus;
        private Label lblWarning;
    }
}

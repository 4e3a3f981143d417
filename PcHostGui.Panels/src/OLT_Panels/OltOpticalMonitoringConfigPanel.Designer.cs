using SharedControls;
using Utilities;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltOpticalMonitoringConfigPanel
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
            this.comboHwType = new System.Windows.Forms.ComboBox();
            this.lblHwType = new System.Windows.Forms.Label();
            this.lblBus = new System.Windows.Forms.Label();
            this.numBus = new NumericSpinner();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblDevAddr = new System.Windows.Forms.Label();
            this.numDevAddr = new NumericSpinner();
            this.chkDevAddrHex = new System.Windows.Forms.CheckBox();
            this.chkBusHex = new System.Windows.Forms.CheckBox();
            this.lnkDevAddrHint = new System.Windows.Forms.LinkLabel();
            this.lblRegAddr = new System.Windows.Forms.Label();
            this.chkRegAddrHex = new System.Windows.Forms.CheckBox();
            this.numRegAddr = new NumericSpinner();
            this.lblRegLen = new System.Windows.Forms.Label();
            this.numRegLen = new NumericSpinner();
            this.lblPwr4 = new System.Windows.Forms.Label();
            this.numPwr4 = new FloatingPointInputBox();
            this.numSpeed = new SpinnerWithUnits();
            this.numPwr3 = new FloatingPointInputBox();
            this.lblPwr3 = new System.Windows.Forms.Label();
            this.numPwr2 = new FloatingPointInputBox();
            this.lblPwr2 = new System.Windows.Forms.Label();
            this.numPwr1 = new FloatingPointInputBox();
            this.lblPwr1 = new System.Windows.Forms.Label();
            this.numPwr0 = new FloatingPointInputBox();
            this.lblPwr0 = new System.Windows.Forms.Label();
            this.chkRegLenHex = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numBus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegLen)).BeginInit();
            this.SuspendLayout();
            // 
            // comboHwType
            // 
            this.comboHwType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHwType.FormattingEnabled = true;
            this.comboHwType.Location = new System.Drawing.Point(127, 5);
            this.comboHwType.Name = "comboHwType";
            this.comboHwType.Size = new System.Drawing.Size(241, 21);
            this.comboHwType.TabIndex = 0;
            this.comboHwType.SelectedIndexChanged += new System.EventHandler(this.comboHwType_SelectedIndexChanged);
            // 
            // lblHwType
            // 
            this.lblHwType.AutoSize = true;
            this.lblHwType.Location = new System.Drawing.Point(8, 8);
            this.lblHwType.Name = "lblHwType";
            this.lblHwType.Size = new System.Drawing.Size(132, 13);
            this.lblHwType.TabIndex = 0;
            this.lblHwType.Text = "Hardware Type:";
            // 
            // lblBus
            // 
            this.lblBus.AutoSize = true;
            this.lblBus.Location = new System.Drawing.Point(8, 34);
            this.lblBus.Name = "lblBus";
            this.lblBus.Size = new System.Drawing.Size(126, 13);
            this.lblBus.TabIndex = 0;
            this.lblBus.Text = "I2C Bus:";
            // 
            // numBus
            // 
            this.numBus.Hexadecimal = true;
            this.numBus.Location = new System.Drawing.Point(128, 32);
            this.numBus.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBus.Name = "numBus";
            this.numBus.Size = new System.Drawing.Size(170, 20);
            this.numBus.TabIndex = 1;
            this.numBus.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBus.ValueChanged += new System.EventHandler(this.numBus_ValueChanged);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(8, 60);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(139, 13);
            this.lblSpeed.TabIndex = 0;
            this.lblSpeed.Text = "I2C Operating Speed:";
            // 
            // lblDevAddr
            // 
            this.lblDevAddr.AutoSize = true;
            this.lblDevAddr.Location = new System.Drawing.Point(8, 87);
            this.lblDevAddr.Name = "lblDevAddr";
            this.lblDevAddr.Size = new System.Drawing.Size(142, 13);
            this.lblDevAddr.TabIndex = 0;
            this.lblDevAddr.Text = "I2C Device Address:";
            // 
            // numDevAddr
            // 
            this.numDevAddr.Hexadecimal = true;
            this.numDevAddr.Location = new System.Drawing.Point(128, 85);
            this.numDevAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDevAddr.Name = "numDevAddr";
            this.numDevAddr.Size = new System.Drawing.Size(170, 20);
            this.numDevAddr.TabIndex = 4;
            this.numDevAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDevAddr.ValueChanged += new System.EventHandler(this.numDevAddr_ValueChanged);
            // 
            // chkDevAddrHex
            // 
            this.chkDevAddrHex.AutoSize = true;
            this.chkDevAddrHex.Checked = true;
            this.chkDevAddrHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDevAddrHex.Location = new System.Drawing.Point(304, 88);
            this.chkDevAddrHex.Name = "chkDevAddrHex";
            this.chkDevAddrHex.Size = new System.Drawing.Size(64, 17);
            this.chkDevAddrHex.TabIndex = 5;
            this.chkDevAddrHex.Text = "Hex";
            this.chkDevAddrHex.UseVisualStyleBackColor = true;
            this.chkDevAddrHex.CheckedChanged += new System.EventHandler(this.chkDevAddrHex_CheckedChanged);
            // 
            // chkBusHex
            // 
            this.chkBusHex.AutoSize = true;
            this.chkBusHex.Checked = true;
            this.chkBusHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBusHex.Location = new System.Drawing.Point(304, 35);
            this.chkBusHex.Name = "chkBusHex";
            this.chkBusHex.Size = new System.Drawing.Size(64, 17);
            this.chkBusHex.TabIndex = 2;
            this.chkBusHex.Text = "Hex";
            this.chkBusHex.UseVisualStyleBackColor = true;
            this.chkBusHex.CheckedChanged += new System.EventHandler(this.chkBusHex_CheckedChanged);
            // 
            // lnkDevAddrHint
            // 
            this.lnkDevAddrHint.AutoSize = true;
            this.lnkDevAddrHint.LinkArea = new System.Windows.Forms.LinkArea(0, 30);
            this.lnkDevAddrHint.Location = new System.Drawing.Point(125, 108);
            this.lnkDevAddrHint.Name = "lnkDevAddrHint";
            this.lnkDevAddrHint.Size = new System.Drawing.Size(165, 17);
            this.lnkDevAddrHint.TabIndex = 6;
            this.lnkDevAddrHint.TabStop = true;
            this.lnkDevAddrHint.Text = "0xA2 for SFF-8472 Compliant Devices";
            this.lnkDevAddrHint.UseCompatibleTextRendering = true;
            this.lnkDevAddrHint.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDevAddrHint_LinkClicked);
            // 
            // lblRegAddr
            // 
            this.lblRegAddr.AutoSize = true;
            this.lblRegAddr.Location = new System.Drawing.Point(8, 130);
            this.lblRegAddr.Name = "lblRegAddr";
            this.lblRegAddr.Size = new System.Drawing.Size(147, 13);
            this.lblRegAddr.TabIndex = 0;
            this.lblRegAddr.Text = "Register Address:";
            // 
            // chkRegAddrHex
            // 
            this.chkRegAddrHex.AutoSize = true;
            this.chkRegAddrHex.Checked = true;
            this.chkRegAddrHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegAddrHex.Location = new System.Drawing.Point(304, 131);
            this.chkRegAddrHex.Name = "chkRegAddrHex";
            this.chkRegAddrHex.Size = new System.Drawing.Size(64, 17);
            this.chkRegAddrHex.TabIndex = 8;
            this.chkRegAddrHex.Text = "Hex";
            this.chkRegAddrHex.UseVisualStyleBackColor = true;
            this.chkRegAddrHex.CheckedChanged += new System.EventHandler(this.chkRegAddrHex_CheckedChanged);
            // 
            // numRegAddr
            // 
            this.numRegAddr.Hexadecimal = true;
            this.numRegAddr.Location = new System.Drawing.Point(128, 128);
            this.numRegAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRegAddr.Name = "numRegAddr";
            this.numRegAddr.Size = new System.Drawing.Size(170, 20);
            this.numRegAddr.TabIndex = 7;
            this.numRegAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegAddr.ValueChanged += new System.EventHandler(this.numRegAddr_ValueChanged);
            // 
            // lblRegLen
            // 
            this.lblRegLen.AutoSize = true;
            this.lblRegLen.Location = new System.Drawing.Point(8, 156);
            this.lblRegLen.Name = "lblRegLen";
            this.lblRegLen.Size = new System.Drawing.Size(141, 13);
            this.lblRegLen.TabIndex = 0;
            this.lblRegLen.Text = "Length of Register:";
            // 
            // numRegLen
            // 
            this.numRegLen.Hexadecimal = true;
            this.numRegLen.Location = new System.Drawing.Point(128, 154);
            this.numRegLen.Name = "numRegLen";
            this.numRegLen.Size = new System.Drawing.Size(170, 20);
            this.numRegLen.TabIndex = 9;
            this.numRegLen.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRegLen.ValueChanged += new System.EventHandler(this.numRegLen_ValueChanged);
            // 
            // lblPwr4
            // 
            this.lblPwr4.AutoSize = true;
            this.lblPwr4.Location = new System.Drawing.Point(8, 182);
            this.lblPwr4.Name = "lblPwr4";
            this.lblPwr4.Size = new System.Drawing.Size(132, 13);
            this.lblPwr4.TabIndex = 0;
            this.lblPwr4.Text = "Coefficient 4:";
            // 
            // numPwr4
            // 
            this.numPwr4.Location = new System.Drawing.Point(128, 179);
            this.numPwr4.Name = "numPwr4";
            this.numPwr4.Size = new System.Drawing.Size(170, 20);
            this.numPwr4.TabIndex = 11;
            this.numPwr4.TextChanged += new System.EventHandler(this.numPwr4_TextChanged);
            // 
            // numSpeed
            // 
            this.numSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSpeed.Location = new System.Drawing.Point(128, 58);
            this.numSpeed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSpeed.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSpeed.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(210, 21);
            this.numSpeed.TabIndex = 3;
            this.numSpeed.UnitsLabel = " kHz";
            this.numSpeed.UnitsLabelWidth = 40;
            this.numSpeed.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSpeed.ValueChanged += new System.EventHandler(this.numSpeed_ValueChanged);
            // 
            // numPwr3
            // 
            this.numPwr3.Location = new System.Drawing.Point(128, 205);
            this.numPwr3.Name = "numPwr3";
            this.numPwr3.Size = new System.Drawing.Size(170, 20);
            this.numPwr3.TabIndex = 12;
            this.numPwr3.TextChanged += new System.EventHandler(this.numPwr3_TextChanged);
            // 
            // lblPwr3
            // 
            this.lblPwr3.AutoSize = true;
            this.lblPwr3.Location = new System.Drawing.Point(8, 208);
            this.lblPwr3.Name = "lblPwr3";
            this.lblPwr3.Size = new System.Drawing.Size(132, 13);
            this.lblPwr3.TabIndex = 0;
            this.lblPwr3.Text = "Coefficient 3:";
            // 
            // numPwr2
            // 
            this.numPwr2.Location = new System.Drawing.Point(128, 231);
            this.numPwr2.Name = "numPwr2";
            this.numPwr2.Size = new System.Drawing.Size(170, 20);
            this.numPwr2.TabIndex = 13;
            this.numPwr2.TextChanged += new System.EventHandler(this.numPwr2_TextChanged);
            // 
            // lblPwr2
            // 
            this.lblPwr2.AutoSize = true;
            this.lblPwr2.Location = new System.Drawing.Point(8, 234);
            this.lblPwr2.Name = "lblPwr2";
            this.lblPwr2.Size = new System.Drawing.Size(132, 13);
            this.lblPwr2.TabIndex = 0;
            this.lblPwr2.Text = "Coefficient 2:";
            // 
            // numPwr1
            // 
            this.numPwr1.Location = new System.Drawing.Point(128, 257);
            this.numPwr1.Name = "numPwr1";
            this.numPwr1.Size = new System.Drawing.Size(170, 20);
            this.numPwr1.TabIndex = 14;
            this.numPwr1.TextChanged += new System.EventHandler(this.numPwr1_TextChanged);
            // 
            // lblPwr1
            // 
            this.lblPwr1.AutoSize = true;
            this.lblPwr1.Location = new System.Drawing.Point(8, 260);
            this.lblPwr1.Name = "lblPwr1";
            this.lblPwr1.Size = new System.Drawing.Size(132, 13);
            this.lblPwr1.TabIndex = 0;
            this.lblPwr1.Text = "Coefficient 1:";
            // 
            // numPwr0
            // 
            this.numPwr0.Location = new System.Drawing.Point(128, 283);
            this.numPwr0.Name = "numPwr0";
            this.numPwr0.Size = new System.Drawing.Size(170, 20);
            this.numPwr0.TabIndex = 15;
            this.numPwr0.TextChanged += new System.EventHandler(this.numPwr0_TextChanged);
            // 
            // lblPwr0
            // 
            this.lblPwr0.AutoSize = true;
            this.lblPwr0.Location = new System.Drawing.Point(8, 286);
            this.lblPwr0.Name = "lblPwr0";
            this.lblPwr0.Size = new System.Drawing.Size(132, 13);
            this.lblPwr0.TabIndex = 0;
            this.lblPwr0.Text = "Coefficient 0:";
            // 
            // chkRegLenHex
            // 
            this.chkRegLenHex.AutoSize = true;
            this.chkRegLenHex.Checked = true;
            this.chkRegLenHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegLenHex.Location = new System.Drawing.Point(304, 157);
            this.chkRegLenHex.Name = "chkRegLenHex";
            this.chkRegLenHex.Size = new System.Drawing.Size(64, 17);
            this.chkRegLenHex.TabIndex = 10;
            this.chkRegLenHex.Text = "Hex";
            this.chkRegLenHex.UseVisualStyleBackColor = true;
            this.chkRegLenHex.CheckedChanged += new System.EventHandler(this.chkRegLenHex_CheckedChanged);
            // 
            // OltOpticalMonitoringConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkRegLenHex);
            this.Controls.Add(this.numPwr0);
            this.Controls.Add(this.numPwr1);
            this.Controls.Add(this.numPwr2);
            this.Controls.Add(this.numPwr3);
            this.Controls.Add(this.numPwr4);
            this.Controls.Add(this.numRegLen);
            this.Controls.Add(this.chkRegAddrHex);
            this.Controls.Add(this.numRegAddr);
            this.Controls.Add(this.lnkDevAddrHint);
            this.Controls.Add(this.chkBusHex);
            this.Controls.Add(this.chkDevAddrHex);
            this.Controls.Add(this.numDevAddr);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.numBus);
            this.Controls.Add(this.comboHwType);
            this.Controls.Add(this.lblPwr0);
            this.Controls.Add(this.lblPwr1);
            this.Controls.Add(this.lblPwr2);
            this.Controls.Add(this.lblPwr3);
            this.Controls.Add(this.lblPwr4);
            this.Controls.Add(this.lblRegLen);
            this.Controls.Add(this.lblRegAddr);
            this.Controls.Add(this.lblDevAddr);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblBus);
            this.Controls.Add(this.lblHwType);
            this.Name = "OltOpticalMonitoringConfigPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numBus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegLen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox comboHwType;
        private System.Windows.Forms.Label lblHwType;
        private System.Windows.Forms.Label lblBus;
        private NumericSpinner numBus;
        private SpinnerWithUnits numSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblDevAddr;
        private NumericSpinner numDevAddr;
        private System.Windows.Forms.CheckBox chkDevAddrHex;
        private System.Windows.Forms.CheckBox chkBusHex;
        private System.Windows.Forms.LinkLabel lnkDevAddrHint;
        private System.Windows.Forms.Label lblRegAddr;
        private System.Windows.Forms.CheckBox chkRegAddrHex;
        private NumericSpinner numRegAddr;
        private System.Windows.Forms.Label lblRegLen;
        private NumericSpinner numRegLen;
        private System.Windows.Forms.Label lblPwr4;
        private FloatingPointInputBox numPwr4;
        private FloatingPointInputBox numPwr3;
        private System.Windows.Forms.Label lblPwr3;
        private FloatingPointInputBox numPwr2;
        private System.Windows.Forms.Label lblPwr2;
        private FloatingPointInputBox numPwr1;
        private System.Windows.Forms.Label lblPwr1;
        private FloatingPointInputBox numPwr0;
        private System.Windows.Forms.Label lblPwr0;
        private System.Windows.Forms.CheckBox chkRegLenHex;

    }
}

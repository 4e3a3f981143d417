using System;
using System.ComponentModel;
using System.Drawing;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;
using Ixnedex.Host.Messages;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Special Purpose PON panel that is used as a simple way to read/write register values.
    /// </summary>
    public partial class OltRegisterPanel : TemplatedControl
    {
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
            this.spnReg = new SharedControls.SpinnerWithUnits();
            this.spnVal = new SharedControls.SpinnerWithUnits();
            this.btnHex = new System.Windows.Forms.RadioButton();
            this.btnDecimal = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.Label lblTop = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblWarning = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblReg = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblVal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTop.Location = new System.Drawing.Point(3, 0);
            lblTop.Name = "lblTop";
            lblTop.Size = new System.Drawing.Size(209, 20);
            lblTop.TabIndex = 0;
            lblTop.Text = "Get/Set OLT Register";
            lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWarning
            // 
            lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0))); lblWarning.Location = new System.Drawing.Point(3, 20);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(287, 20);
            lblWarning.TabIndex = 0;
            lblWarning.Text = "Warning: Dangerous. Use at your own risk.";
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReg
            // 
            lblReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblReg.Location = new System.Drawing.Point(3, 83);
            lblReg.Name = "lblReg";
            lblReg.Size = new System.Drawing.Size(56, 20);
            lblReg.TabIndex = 0;
            lblReg.Text = "Register:";
            lblReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVal
            // 
            lblVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblVal.Location = new System.Drawing.Point(3, 109);
            lblVal.Name = "lblVal";
            lblVal.Size = new System.Drawing.Size(56, 20);
            lblVal.TabIndex = 0;
            lblVal.Text = "Value:";
            lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spnReg
            // 
            this.spnReg.Hexadecimal = true;
            this.spnReg.Location = new System.Drawing.Point(58, 83);
            this.spnReg.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.spnReg.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnReg.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnReg.Name = "spnReg";
            this.spnReg.Size = new System.Drawing.Size(117, 20);
            this.spnReg.TabIndex = 2;
            this.spnReg.ThousandsSeparator = true;
            this.spnReg.UnitsLabelWidth = 0;
            this.spnReg.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // spnVal
            // 
            this.spnVal.Hexadecimal = true;
            this.spnVal.Location = new System.Drawing.Point(58, 109);
            this.spnVal.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.spnVal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnVal.Multiplier = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnVal.Name = "spnVal";
            this.spnVal.Size = new System.Drawing.Size(117, 20);
            this.spnVal.TabIndex = 3;
            this.spnVal.ThousandsSeparator = true;
            this.spnVal.UnitsLabelWidth = 0;
            this.spnVal.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnHex
            // 
            this.btnHex.AutoSize = true;
            this.btnHex.Checked = true;
            this.btnHex.Location = new System.Drawing.Point(15, 60);
            this.btnHex.Name = "btnHex";
            this.btnHex.Size = new System.Drawing.Size(63, 17);
            this.btnHex.TabIndex = 0;
            this.btnHex.TabStop = true;
            this.btnHex.Text = "Hex";
            this.btnHex.UseVisualStyleBackColor = true;
            this.btnHex.CheckedChanged += new System.EventHandler(this.btnHex_CheckedChanged);
            // 
            // btnDecimal
            // 
            this.btnDecimal.AutoSize = true;
            this.btnDecimal.Location = new System.Drawing.Point(65, 60);
            this.btnDecimal.Name = "btnDecimal";
            this.btnDecimal.Size = new System.Drawing.Size(82, 17);
            this.btnDecimal.TabIndex = 1;
            this.btnDecimal.Text = "Decimal";
            this.btnDecimal.UseVisualStyleBackColor = true;
            // 
            // OltRegisterPanel
            // 
            this.Controls.Add(this.btnDecimal);
            this.Controls.Add(this.btnHex);
            this.Controls.Add(this.spnVal);
            this.Controls.Add(lblVal);
            this.Controls.Add(this.spnReg);
            this.Controls.Add(lblReg);
            this.Controls.Add(lblWarning);
            this.Controls.Add(lblTop);
            this.Name = "OltRegisterPanel";
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private SpinnerWithUnits spnReg;
        private SpinnerWithUnits spnVal;
        private System.Windows.Forms.RadioButton btnHex;
        private System.Windows.Forms.RadioButton btnDecimal;
    }
}

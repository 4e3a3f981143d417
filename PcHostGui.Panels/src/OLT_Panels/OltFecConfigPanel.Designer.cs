namespace PcHostGui.Panels.OLT_Panels {
    public partial class OltFecConfigPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblSfecErrors = new System.Windows.Forms.Label();
            this.numSfecErrors = new System.Windows.Forms.NumericUpDown();
            this.numTfecErrors = new System.Windows.Forms.NumericUpDown();
            this.lblTfecErrors = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numSfecErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTfecErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSfecErrors
            // 
            this.lblSfecErrors.AutoSize = true;
            this.lblSfecErrors.Location = new System.Drawing.Point(7, 9);
            this.lblSfecErrors.Name = "lblSfecErrors";
            this.lblSfecErrors.Size = new System.Drawing.Size(122, 13);
            this.lblSfecErrors.TabIndex = 0;
            this.lblSfecErrors.Text = "SFEC Allowed Bit Errors:";
            // 
            // numSfecErrors
            // 
            this.numSfecErrors.Location = new System.Drawing.Point(135, 7);
            this.numSfecErrors.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSfecErrors.Name = "numSfecErrors";
            this.numSfecErrors.Size = new System.Drawing.Size(120, 20);
            this.numSfecErrors.TabIndex = 0;
            this.numSfecErrors.ValueChanged += new System.EventHandler(this.numSfecErrors_ValueChanged);
            // 
            // numTfecErrors
            // 
            this.numTfecErrors.Location = new System.Drawing.Point(135, 33);
            this.numTfecErrors.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTfecErrors.Name = "numTfecErrors";
            this.numTfecErrors.Size = new System.Drawing.Size(120, 20);
            this.numTfecErrors.TabIndex = 1;
            this.numTfecErrors.ValueChanged += new System.EventHandler(this.numTfecErrors_ValueChanged);
            // 
            // lblTfecErrors
            // 
            this.lblTfecErrors.AutoSize = true;
            this.lblTfecErrors.Location = new System.Drawing.Point(7, 35);
            this.lblTfecErrors.Name = "lblTfecErrors";
            this.lblTfecErrors.Size = new System.Drawing.Size(122, 13);
            this.lblTfecErrors.TabIndex = 0;
            this.lblTfecErrors.Text = "TFEC Allowed Bit Errors:";
            // 
            // OltFecConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.numTfecErrors);
            this.Controls.Add(this.lblTfecErrors);
            this.Controls.Add(this.numSfecErrors);
            this.Controls.Add(this.lblSfecErrors);
            this.Name = "OltFecConfigPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            ((System.ComponentModel.ISupportInitialize)(this.numSfecErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTfecErrors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSfecErrors;
        private System.Windows.Forms.NumericUpDown numSfecErrors;
        private System.Windows.Forms.NumericUpDown numTfecErrors;
        private System.Windows.Forms.Label lblTfecErrors;
    }
}

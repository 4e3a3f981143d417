namespace PcHostGui.Panels
{
    partial class OltPortSelector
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
            this.radioEpon = new System.Windows.Forms.RadioButton();
            this.radioNni = new System.Windows.Forms.RadioButton();
            this.spinNum = new SharedControls.SpinnerWithUnits();
            this.SuspendLayout();
            // 
            // radioEpon
            // 
            this.radioEpon.Checked = true;
            this.radioEpon.Location = new System.Drawing.Point(0, 0);
            this.radioEpon.Name = "radioEpon";
            this.radioEpon.Size = new System.Drawing.Size(55, 20);
            this.radioEpon.TabIndex = 0;
            this.radioEpon.TabStop = true;
            this.radioEpon.Text = "EPON";
            this.radioEpon.UseVisualStyleBackColor = true;
            this.radioEpon.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioNni
            // 
            this.radioNni.Location = new System.Drawing.Point(61, 0);
            this.radioNni.Name = "radioNni";
            this.radioNni.Size = new System.Drawing.Size(53, 20);
            this.radioNni.TabIndex = 1;
            this.radioNni.Text = "NNI";
            this.radioNni.UseVisualStyleBackColor = true;
            // 
            // spinNum
            // 
            this.spinNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spinNum.Location = new System.Drawing.Point(113, 0);
            this.spinNum.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinNum.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.spinNum.Name = "spinNum";
            this.spinNum.Size = new System.Drawing.Size(212, 20);
            this.spinNum.TabIndex = 2;
            this.spinNum.UnitsLabelWidth = 0;
            this.spinNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinNum.ValueChanged += new System.EventHandler(this.spinNum_ValueChanged);
            // 
            // OltPortSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.spinNum);
            this.Controls.Add(this.radioNni);
            this.Controls.Add(this.radioEpon);
            this.Name = "OltPortSelector";
            this.Size = new System.Drawing.Size(325, 20);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton radioEpon;
        private System.Windows.Forms.RadioButton radioNni;
        private SharedControls.SpinnerWithUnits spinNum;
    }
}

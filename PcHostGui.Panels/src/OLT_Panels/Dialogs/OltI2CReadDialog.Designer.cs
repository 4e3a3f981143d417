using Utilities;

namespace PcHostGui.Panels.OLT_Panels.Dialogs
{
    partial class OltI2CReadDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public byte DeviceAddress
        {
            get { return ((byte)(numDevAddr).Value); }
            set { numDevAddr.Value = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public byte RegisterAddress
        {
            get { return ((byte)(numRegAddr).Value); }
            set { numRegAddr.Value = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ushort BytesToRead
        {
            get { return ((ushort)(numBytesToRead).Value); }
            set { numBytesToRead.Value = value; }
        }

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
            this.chkRegAddrHex = new System.Windows.Forms.CheckBox();
            this.numRegAddr = new NumericSpinner();
            this.chkDevAddrHex = new System.Windows.Forms.CheckBox();
            this.numDevAddr = new NumericSpinner();
            this.lblRegAddr = new System.Windows.Forms.Label();
            this.lvlDevAddr = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkBytesToReadHex = new System.Windows.Forms.CheckBox();
            this.numBytesToRead = new NumericSpinner();
            this.lblBytesToRead = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numRegAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBytesToRead)).BeginInit();
            this.SuspendLayout();
            // 
            // chkRegAddrHex
            // 
            this.chkRegAddrHex.AutoSize = true;
            this.chkRegAddrHex.Checked = true;
            this.chkRegAddrHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRegAddrHex.Location = new System.Drawing.Point(284, 41);
            this.chkRegAddrHex.Name = "chkRegAddrHex";
            this.chkRegAddrHex.Size = new System.Drawing.Size(64, 17);
            this.chkRegAddrHex.TabIndex = 3;
            this.chkRegAddrHex.Text = "Hex";
            this.chkRegAddrHex.UseVisualStyleBackColor = true;
            this.chkRegAddrHex.CheckedChanged += new System.EventHandler(this.chkRegAddrHex_CheckedChanged);
            // 
            // numRegAddr
            // 
            this.numRegAddr.Hexadecimal = true;
            this.numRegAddr.Location = new System.Drawing.Point(108, 38);
            this.numRegAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numRegAddr.Name = "numRegAddr";
            this.numRegAddr.Size = new System.Drawing.Size(170, 20);
            this.numRegAddr.TabIndex = 2;
            this.numRegAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // chkDevAddrHex
            // 
            this.chkDevAddrHex.AutoSize = true;
            this.chkDevAddrHex.Checked = true;
            this.chkDevAddrHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDevAddrHex.Location = new System.Drawing.Point(284, 15);
            this.chkDevAddrHex.Name = "chkDevAddrHex";
            this.chkDevAddrHex.Size = new System.Drawing.Size(64, 17);
            this.chkDevAddrHex.TabIndex = 1;
            this.chkDevAddrHex.Text = "Hex";
            this.chkDevAddrHex.UseVisualStyleBackColor = true;
            this.chkDevAddrHex.CheckedChanged += new System.EventHandler(this.chkDevAddrHex_CheckedChanged);
            // 
            // numDevAddr
            // 
            this.numDevAddr.Hexadecimal = true;
            this.numDevAddr.Location = new System.Drawing.Point(108, 12);
            this.numDevAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDevAddr.Name = "numDevAddr";
            this.numDevAddr.Size = new System.Drawing.Size(170, 20);
            this.numDevAddr.TabIndex = 0;
            this.numDevAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblRegAddr
            // 
            this.lblRegAddr.AutoSize = true;
            this.lblRegAddr.Location = new System.Drawing.Point(12, 40);
            this.lblRegAddr.Name = "lblRegAddr";
            this.lblRegAddr.Size = new System.Drawing.Size(100, 13);
            this.lblRegAddr.TabIndex = 0;
            this.lblRegAddr.Text = "Register Address:";
            // 
            // lvlDevAddr
            // 
            this.lvlDevAddr.AutoSize = true;
            this.lvlDevAddr.Location = new System.Drawing.Point(12, 14);
            this.lvlDevAddr.Name = "lvlDevAddr";
            this.lvlDevAddr.Size = new System.Drawing.Size(100, 13);
            this.lvlDevAddr.TabIndex = 0;
            this.lvlDevAddr.Text = "Device Address:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 99);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(182, 99);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // chkBytesToReadHex
            // 
            this.chkBytesToReadHex.AutoSize = true;
            this.chkBytesToReadHex.Checked = true;
            this.chkBytesToReadHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBytesToReadHex.Location = new System.Drawing.Point(284, 67);
            this.chkBytesToReadHex.Name = "chkBytesToReadHex";
            this.chkBytesToReadHex.Size = new System.Drawing.Size(64, 17);
            this.chkBytesToReadHex.TabIndex = 5;
            this.chkBytesToReadHex.Text = "Hex";
            this.chkBytesToReadHex.UseVisualStyleBackColor = true;
            this.chkBytesToReadHex.CheckedChanged += new System.EventHandler(this.chkBytesToReadHex_CheckedChanged);
            // 
            // numBytesToRead
            // 
            this.numBytesToRead.Hexadecimal = true;
            this.numBytesToRead.Location = new System.Drawing.Point(108, 64);
            this.numBytesToRead.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numBytesToRead.Name = "numBytesToRead";
            this.numBytesToRead.Size = new System.Drawing.Size(170, 20);
            this.numBytesToRead.TabIndex = 4;
            this.numBytesToRead.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblBytesToRead
            // 
            this.lblBytesToRead.AutoSize = true;
            this.lblBytesToRead.Location = new System.Drawing.Point(12, 66);
            this.lblBytesToRead.Name = "lblBytesToRead";
            this.lblBytesToRead.Size = new System.Drawing.Size(123, 13);
            this.lblBytesToRead.TabIndex = 0;
            this.lblBytesToRead.Text = "Bytes to Read:";
            // 
            // OltI2CReadDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 134);
            this.Controls.Add(this.chkBytesToReadHex);
            this.Controls.Add(this.numBytesToRead);
            this.Controls.Add(this.lblBytesToRead);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkRegAddrHex);
            this.Controls.Add(this.numRegAddr);
            this.Controls.Add(this.chkDevAddrHex);
            this.Controls.Add(this.numDevAddr);
            this.Controls.Add(this.lblRegAddr);
            this.Controls.Add(this.lvlDevAddr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OltI2CReadDialog";
            this.Text = "I2C Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.numRegAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDevAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBytesToRead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkRegAddrHex;
        private NumericSpinner numRegAddr;
        private System.Windows.Forms.CheckBox chkDevAddrHex;
        private Utilities.NumericSpinner numDevAddr;
        private System.Windows.Forms.Label lblRegAddr;
        private System.Windows.Forms.Label lvlDevAddr;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkBytesToReadHex;
        private NumericSpinner numBytesToRead;
        private System.Windows.Forms.Label lblBytesToRead;
    }
}

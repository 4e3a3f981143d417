namespace PcHostGui.Panels.ONU_Panels
{
    partial class OnuI2CPanel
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
            this.GroupBoxWrite = new System.Windows.Forms.GroupBox();
            this.LabelWriteAddrHex = new System.Windows.Forms.Label();
            this.TextBoxWriteData = new System.Windows.Forms.TextBox();
            this.LabelWriteData = new System.Windows.Forms.Label();
            this.ButtonWrite = new System.Windows.Forms.Button();
            this.SpinnerWriteAddr = new SharedControls.SpinnerWithUnits();
            this.LabelWriteAddr = new System.Windows.Forms.Label();
            this.GroupBoxRead = new System.Windows.Forms.GroupBox();
            this.TextBoxReadData = new System.Windows.Forms.TextBox();
            this.LabelReadData = new System.Windows.Forms.Label();
            this.SpinnerReadLength = new SharedControls.SpinnerWithUnits();
            this.LabelReadLength = new System.Windows.Forms.Label();
            this.SpinnerIntAddrSize = new SharedControls.SpinnerWithUnits();
            this.LabelIntAddrSize = new System.Windows.Forms.Label();
            this.ValidatedTextBoxIntAddr = new Utilities.ValidatedTextBox();
            this.LabelReadIntAddr = new System.Windows.Forms.Label();
            this.ButtonRead = new System.Windows.Forms.Button();
            this.SpinnerReadAddr = new SharedControls.SpinnerWithUnits();
            this.LabelReadAddr = new System.Windows.Forms.Label();
            this.LabelReadAddrHex = new System.Windows.Forms.Label();
            this.LabelReadIntAddrHex = new System.Windows.Forms.Label();
            this.GroupBoxWrite.SuspendLayout();
            this.GroupBoxRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxWrite
            // 
            this.GroupBoxWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.GroupBoxWrite.Controls.Add(this.LabelWriteAddrHex);
            this.GroupBoxWrite.Controls.Add(this.TextBoxWriteData);
            this.GroupBoxWrite.Controls.Add(this.LabelWriteData);
            this.GroupBoxWrite.Controls.Add(this.ButtonWrite);
            this.GroupBoxWrite.Controls.Add(this.SpinnerWriteAddr);
            this.GroupBoxWrite.Controls.Add(this.LabelWriteAddr);
            this.GroupBoxWrite.Location = new System.Drawing.Point(8, 8);
            this.GroupBoxWrite.Name = "GroupBoxWrite";
            this.GroupBoxWrite.Size = new System.Drawing.Size(216, 336);
            this.GroupBoxWrite.TabIndex = 0;
            this.GroupBoxWrite.TabStop = false;
            this.GroupBoxWrite.Text = "Write I2C";
            // 
            // LabelWriteAddrHex
            // 
            this.LabelWriteAddrHex.Location = new System.Drawing.Point(120, 16);
            this.LabelWriteAddrHex.Name = "LabelWriteAddrHex";
            this.LabelWriteAddrHex.Size = new System.Drawing.Size(16, 20);
            this.LabelWriteAddrHex.TabIndex = 0;
            this.LabelWriteAddrHex.Text = "0x";
            this.LabelWriteAddrHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxWriteData
            // 
            this.TextBoxWriteData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxWriteData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxWriteData.Location = new System.Drawing.Point(8, 96);
            this.TextBoxWriteData.MaxLength = 131070;
            this.TextBoxWriteData.Multiline = true;
            this.TextBoxWriteData.Name = "TextBoxWriteData";
            this.TextBoxWriteData.Size = new System.Drawing.Size(200, 232);
            this.TextBoxWriteData.TabIndex = 2;
            // 
            // LabelWriteData
            // 
            this.LabelWriteData.Location = new System.Drawing.Point(8, 72);
            this.LabelWriteData.Name = "LabelWriteData";
            this.LabelWriteData.Size = new System.Drawing.Size(160, 20);
            this.LabelWriteData.TabIndex = 0;
            this.LabelWriteData.Text = "Data to Write:";
            this.LabelWriteData.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ButtonWrite
            // 
            this.ButtonWrite.Location = new System.Drawing.Point(8, 40);
            this.ButtonWrite.Name = "ButtonWrite";
            this.ButtonWrite.Size = new System.Drawing.Size(96, 23);
            this.ButtonWrite.TabIndex = 1;
            this.ButtonWrite.Text = "Write";
            this.ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
            // 
            // SpinnerWriteAddr
            // 
            this.SpinnerWriteAddr.Hexadecimal = true;
            this.SpinnerWriteAddr.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerWriteAddr.Location = new System.Drawing.Point(136, 16);
            this.SpinnerWriteAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.SpinnerWriteAddr.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerWriteAddr.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.SpinnerWriteAddr.Name = "SpinnerWriteAddr";
            this.SpinnerWriteAddr.Size = new System.Drawing.Size(72, 21);
            this.SpinnerWriteAddr.TabIndex = 0;
            this.SpinnerWriteAddr.UnitsLabelWidth = 0;
            this.SpinnerWriteAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // LabelWriteAddr
            // 
            this.LabelWriteAddr.Location = new System.Drawing.Point(8, 16);
            this.LabelWriteAddr.Name = "LabelWriteAddr";
            this.LabelWriteAddr.Size = new System.Drawing.Size(112, 20);
            this.LabelWriteAddr.TabIndex = 0;
            this.LabelWriteAddr.Text = "I2C Device Address:";
            this.LabelWriteAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GroupBoxRead
            // 
            this.GroupBoxRead.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBoxRead.Controls.Add(this.TextBoxReadData);
            this.GroupBoxRead.Controls.Add(this.LabelReadData);
            this.GroupBoxRead.Controls.Add(this.SpinnerReadLength);
            this.GroupBoxRead.Controls.Add(this.LabelReadLength);
            this.GroupBoxRead.Controls.Add(this.SpinnerIntAddrSize);
            this.GroupBoxRead.Controls.Add(this.LabelIntAddrSize);
            this.GroupBoxRead.Controls.Add(this.ValidatedTextBoxIntAddr);
            this.GroupBoxRead.Controls.Add(this.LabelReadIntAddr);
            this.GroupBoxRead.Controls.Add(this.ButtonRead);
            this.GroupBoxRead.Controls.Add(this.SpinnerReadAddr);
            this.GroupBoxRead.Controls.Add(this.LabelReadAddr);
            this.GroupBoxRead.Controls.Add(this.LabelReadAddrHex);
            this.GroupBoxRead.Controls.Add(this.LabelReadIntAddrHex);
            this.GroupBoxRead.Location = new System.Drawing.Point(232, 8);
            this.GroupBoxRead.Name = "GroupBoxRead";
            this.GroupBoxRead.Size = new System.Drawing.Size(256, 336);
            this.GroupBoxRead.TabIndex = 1;
            this.GroupBoxRead.TabStop = false;
            this.GroupBoxRead.Text = "Read I2C";
            // 
            // TextBoxReadData
            // 
            this.TextBoxReadData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxReadData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxReadData.Location = new System.Drawing.Point(8, 168);
            this.TextBoxReadData.MaxLength = 131070;
            this.TextBoxReadData.Multiline = true;
            this.TextBoxReadData.Name = "TextBoxReadData";
            this.TextBoxReadData.ReadOnly = true;
            this.TextBoxReadData.Size = new System.Drawing.Size(240, 160);
            this.TextBoxReadData.TabIndex = 5;
            // 
            // LabelReadData
            // 
            this.LabelReadData.Location = new System.Drawing.Point(8, 144);
            this.LabelReadData.Name = "LabelReadData";
            this.LabelReadData.Size = new System.Drawing.Size(168, 20);
            this.LabelReadData.TabIndex = 0;
            this.LabelReadData.Text = "Data Read:";
            this.LabelReadData.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SpinnerReadLength
            // 
            this.SpinnerReadLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpinnerReadLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerReadLength.Location = new System.Drawing.Point(144, 88);
            this.SpinnerReadLength.Maximum = new decimal(new int[] {
            1400,
            0,
            0,
            0});
            this.SpinnerReadLength.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerReadLength.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.SpinnerReadLength.Name = "SpinnerReadLength";
            this.SpinnerReadLength.Size = new System.Drawing.Size(104, 21);
            this.SpinnerReadLength.TabIndex = 3;
            this.SpinnerReadLength.UnitsLabelWidth = 0;
            this.SpinnerReadLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // LabelReadLength
            // 
            this.LabelReadLength.AutoSize = true;
            this.LabelReadLength.Location = new System.Drawing.Point(6, 91);
            this.LabelReadLength.Name = "LabelReadLength";
            this.LabelReadLength.Size = new System.Drawing.Size(129, 13);
            this.LabelReadLength.TabIndex = 0;
            this.LabelReadLength.Text = "Number of Bytes to Read:";
            this.LabelReadLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpinnerIntAddrSize
            // 
            this.SpinnerIntAddrSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpinnerIntAddrSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerIntAddrSize.Location = new System.Drawing.Point(200, 64);
            this.SpinnerIntAddrSize.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.SpinnerIntAddrSize.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerIntAddrSize.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.SpinnerIntAddrSize.Name = "SpinnerIntAddrSize";
            this.SpinnerIntAddrSize.Size = new System.Drawing.Size(48, 21);
            this.SpinnerIntAddrSize.TabIndex = 2;
            this.SpinnerIntAddrSize.UnitsLabelWidth = 0;
            this.SpinnerIntAddrSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerIntAddrSize.ValueChanged += new System.EventHandler(this.SpinnerIntAddrSize_ValueChanged);
            // 
            // LabelIntAddrSize
            // 
            this.LabelIntAddrSize.AutoSize = true;
            this.LabelIntAddrSize.Location = new System.Drawing.Point(6, 67);
            this.LabelIntAddrSize.Name = "LabelIntAddrSize";
            this.LabelIntAddrSize.Size = new System.Drawing.Size(178, 13);
            this.LabelIntAddrSize.TabIndex = 0;
            this.LabelIntAddrSize.Text = "Number of Bytes in Internal Address:";
            this.LabelIntAddrSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ValidatedTextBoxIntAddr
            // 
            this.ValidatedTextBoxIntAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ValidatedTextBoxIntAddr.Hexadecimal = true;
            this.ValidatedTextBoxIntAddr.Location = new System.Drawing.Point(120, 40);
            this.ValidatedTextBoxIntAddr.MaxLength = 16;
            this.ValidatedTextBoxIntAddr.Name = "ValidatedTextBoxIntAddr";
            this.ValidatedTextBoxIntAddr.Size = new System.Drawing.Size(128, 20);
            this.ValidatedTextBoxIntAddr.TabIndex = 1;
            this.ValidatedTextBoxIntAddr.TextChanged += new System.EventHandler(this.ValidatedTextBoxIntAddr_TextChanged);
            // 
            // LabelReadIntAddr
            // 
            this.LabelReadIntAddr.AutoSize = true;
            this.LabelReadIntAddr.Location = new System.Drawing.Point(6, 43);
            this.LabelReadIntAddr.Name = "LabelReadIntAddr";
            this.LabelReadIntAddr.Size = new System.Drawing.Size(86, 13);
            this.LabelReadIntAddr.TabIndex = 0;
            this.LabelReadIntAddr.Text = "Internal Address:";
            this.LabelReadIntAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonRead
            // 
            this.ButtonRead.Location = new System.Drawing.Point(8, 112);
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Size = new System.Drawing.Size(96, 23);
            this.ButtonRead.TabIndex = 4;
            this.ButtonRead.Text = "Read";
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // SpinnerReadAddr
            // 
            this.SpinnerReadAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SpinnerReadAddr.Hexadecimal = true;
            this.SpinnerReadAddr.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinnerReadAddr.Location = new System.Drawing.Point(136, 16);
            this.SpinnerReadAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.SpinnerReadAddr.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpinnerReadAddr.Multiplier = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.SpinnerReadAddr.Name = "SpinnerReadAddr";
            this.SpinnerReadAddr.Size = new System.Drawing.Size(112, 21);
            this.SpinnerReadAddr.TabIndex = 0;
            this.SpinnerReadAddr.UnitsLabelWidth = 0;
            this.SpinnerReadAddr.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // LabelReadAddr
            // 
            this.LabelReadAddr.AutoSize = true;
            this.LabelReadAddr.Location = new System.Drawing.Point(6, 19);
            this.LabelReadAddr.Name = "LabelReadAddr";
            this.LabelReadAddr.Size = new System.Drawing.Size(104, 13);
            this.LabelReadAddr.TabIndex = 0;
            this.LabelReadAddr.Text = "I2C Device Address:";
            this.LabelReadAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelReadAddrHex
            // 
            this.LabelReadAddrHex.Location = new System.Drawing.Point(120, 16);
            this.LabelReadAddrHex.Name = "LabelReadAddrHex";
            this.LabelReadAddrHex.Size = new System.Drawing.Size(28, 20);
            this.LabelReadAddrHex.TabIndex = 0;
            this.LabelReadAddrHex.Text = "0x";
            this.LabelReadAddrHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelReadIntAddrHex
            // 
            this.LabelReadIntAddrHex.Location = new System.Drawing.Point(104, 40);
            this.LabelReadIntAddrHex.Name = "LabelReadIntAddrHex";
            this.LabelReadIntAddrHex.Size = new System.Drawing.Size(32, 20);
            this.LabelReadIntAddrHex.TabIndex = 0;
            this.LabelReadIntAddrHex.Text = "0x";
            this.LabelReadIntAddrHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OnuI2CPanel
            // 
            this.Controls.Add(this.GroupBoxRead);
            this.Controls.Add(this.GroupBoxWrite);
            this.Name = "OnuI2CPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.GroupBoxWrite.ResumeLayout(false);
            this.GroupBoxWrite.PerformLayout();
            this.GroupBoxRead.ResumeLayout(false);
            this.GroupBoxRead.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupBoxWrite;
        private SharedControls.SpinnerWithUnits SpinnerWriteAddr;
        private System.Windows.Forms.Label LabelWriteAddr;
        private System.Windows.Forms.Button ButtonWrite;
        private System.Windows.Forms.GroupBox GroupBoxRead;
        private System.Windows.Forms.Button ButtonRead;
        private SharedControls.SpinnerWithUnits SpinnerReadAddr;
        private System.Windows.Forms.Label LabelReadAddr;
        private System.Windows.Forms.Label LabelReadIntAddr;
        private Utilities.ValidatedTextBox ValidatedTextBoxIntAddr;
        private System.Windows.Forms.Label LabelReadIntAddrHex;
        private System.Windows.Forms.Label LabelIntAddrSize;
        private SharedControls.SpinnerWithUnits SpinnerIntAddrSize;
        private System.Windows.Forms.Label LabelReadLength;
        private SharedControls.SpinnerWithUnits SpinnerReadLength;
        private System.Windows.Forms.Label LabelReadAddrHex;
        private System.Windows.Forms.Label LabelWriteData;
        private System.Windows.Forms.Label LabelReadData;
        private System.Windows.Forms.TextBox TextBoxWriteData;
        private System.Windows.Forms.TextBox TextBoxReadData;
        private System.Windows.Forms.Label LabelWriteAddrHex;
    }
}

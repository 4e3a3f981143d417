namespace PcHostGui.Panels.ONU_Panels.KT
{
    partial class OnuKtStatsPanel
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
            this.radioEthPortCounters = new System.Windows.Forms.RadioButton();
            this.radioOnuDiag = new System.Windows.Forms.RadioButton();
            this.radioQDrop = new System.Windows.Forms.RadioButton();
            this.radioMpcp = new System.Windows.Forms.RadioButton();
            this.lstMain = new System.Windows.Forms.ListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colVal = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDesc = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioEthPortCounters
            // 
            this.radioEthPortCounters.AutoSize = true;
            this.radioEthPortCounters.Checked = true;
            this.radioEthPortCounters.Location = new System.Drawing.Point(7, 7);
            this.radioEthPortCounters.Name = "radioEthPortCounters";
            this.radioEthPortCounters.Size = new System.Drawing.Size(146, 17);
            this.radioEthPortCounters.TabIndex = 0;
            this.radioEthPortCounters.TabStop = true;
            this.radioEthPortCounters.Text = "Ethernet Port Counters";
            this.radioEthPortCounters.UseVisualStyleBackColor = true;
            this.radioEthPortCounters.CheckedChanged += new System.EventHandler(this.radioEthPortCounters_CheckedChanged);
            // 
            // radioOnuDiag
            // 
            this.radioOnuDiag.AutoSize = true;
            this.radioOnuDiag.Location = new System.Drawing.Point(7, 30);
            this.radioOnuDiag.Name = "radioOnuDiag";
            this.radioOnuDiag.Size = new System.Drawing.Size(120, 17);
            this.radioOnuDiag.TabIndex = 2;
            this.radioOnuDiag.Text = "ONU Diagnostics";
            this.radioOnuDiag.UseVisualStyleBackColor = true;
            this.radioOnuDiag.CheckedChanged += new System.EventHandler(this.radioOnuDiag_CheckedChanged);
            // 
            // radioQDrop
            // 
            this.radioQDrop.AutoSize = true;
            this.radioQDrop.Location = new System.Drawing.Point(155, 7);
            this.radioQDrop.Name = "radioQDrop";
            this.radioQDrop.Size = new System.Drawing.Size(129, 17);
            this.radioQDrop.TabIndex = 2;
            this.radioQDrop.Text = "Queue Drop Counters";
            this.radioQDrop.UseVisualStyleBackColor = true;
            this.radioQDrop.CheckedChanged += new System.EventHandler(this.radioQDrop_CheckedChanged);
            // 
            // radioMpcp
            // 
            this.radioMpcp.AutoSize = true;
            this.radioMpcp.Location = new System.Drawing.Point(155, 30);
            this.radioMpcp.Name = "radioMpcp";
            this.radioMpcp.Size = new System.Drawing.Size(125, 17);
            this.radioMpcp.TabIndex = 3;
            this.radioMpcp.Text = "MPCP Counters";
            this.radioMpcp.UseVisualStyleBackColor = true;
            this.radioMpcp.CheckedChanged += new System.EventHandler(this.radioMpcp_CheckedChanged);
            // 
            // lstMain
            // 
            this.lstMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colVal,
            this.colDesc});
            this.lstMain.FullRowSelect = true;
            this.lstMain.GridLines = true;
            this.lstMain.HideSelection = false;
            this.lstMain.Location = new System.Drawing.Point(7, 53);
            this.lstMain.Name = "lstMain";
            this.lstMain.Size = new System.Drawing.Size(482, 292);
            this.lstMain.TabIndex = 4;
            this.lstMain.UseCompatibleStateImageBehavior = false;
            this.lstMain.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 140;
            // 
            // colVal
            // 
            this.colVal.Text = "Value";
            this.colVal.Width = 111;
            // 
            // colDesc
            // 
            this.colDesc.Text = "Description";
            this.colDesc.Width = 218;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(396, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(93, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear All";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // OnuKtStatsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.radioMpcp);
            this.Controls.Add(this.radioQDrop);
            this.Controls.Add(this.radioOnuDiag);
            this.Controls.Add(this.radioEthPortCounters);
            this.Name = "OnuKtStatsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton radioEthPortCounters;
        private System.Windows.Forms.RadioButton radioOnuDiag;
        private System.Windows.Forms.RadioButton radioQDrop;
        private System.Windows.Forms.RadioButton radioMpcp;
        private System.Windows.Forms.ListView lstMain;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colVal;
        private System.Windows.Forms.ColumnHeader colDesc;
        private System.Windows.Forms.Button btnClear;

        #endregion
    }
}

namespace PcHostGui.Panels.OLT_Panels {
    partial class OltNewPathEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblPortMapHint = new System.Windows.Forms.Label();
            this.lblPortMap = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlA = new System.Windows.Forms.Panel();
            this.spinSizeA = new SharedControls.SpinnerWithUnits();
            this.btnAddA = new System.Windows.Forms.Button();
            this.btnDelA = new System.Windows.Forms.Button();
            this.lstAQueues = new System.Windows.Forms.ListBox();
            this.lblAQueues = new System.Windows.Forms.Label();
            this.lblSizeA = new System.Windows.Forms.Label();
            this.pnlB = new System.Windows.Forms.Panel();
            this.spinSizeB = new SharedControls.SpinnerWithUnits();
            this.btnAddB = new System.Windows.Forms.Button();
            this.btnDelB = new System.Windows.Forms.Button();
            this.lstBQueues = new System.Windows.Forms.ListBox();
            this.lblBQueues = new System.Windows.Forms.Label();
            this.lblSizeB = new System.Windows.Forms.Label();
            this.portMap = new OltPathPortMapper();
            this.lblAQSize = new System.Windows.Forms.Label();
            this.lblBQSize = new System.Windows.Forms.Label();
            this.pnlA.SuspendLayout();
            this.pnlB.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPortMapHint
            // 
            this.lblPortMapHint.AutoSize = true;
            this.lblPortMapHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortMapHint.Location = new System.Drawing.Point(6, 80);
            this.lblPortMapHint.Name = "lblPortMapHint";
            this.lblPortMapHint.Size = new System.Drawing.Size(172, 13);
            this.lblPortMapHint.TabIndex = 0;
            this.lblPortMapHint.Text = "Click and drag to choose the ports.";
            // 
            // lblPortMap
            // 
            this.lblPortMap.AutoSize = true;
            this.lblPortMap.Location = new System.Drawing.Point(6, 2);
            this.lblPortMap.Name = "lblPortMap";
            this.lblPortMap.Size = new System.Drawing.Size(53, 13);
            this.lblPortMap.TabIndex = 0;
            this.lblPortMap.Text = "Port Map:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(128, 287);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(207, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlA
            // 
            this.pnlA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlA.Controls.Add(this.lblAQSize);
            this.pnlA.Controls.Add(this.spinSizeA);
            this.pnlA.Controls.Add(this.btnAddA);
            this.pnlA.Controls.Add(this.btnDelA);
            this.pnlA.Controls.Add(this.lstAQueues);
            this.pnlA.Controls.Add(this.lblAQueues);
            this.pnlA.Controls.Add(this.lblSizeA);
            this.pnlA.Enabled = false;
            this.pnlA.Location = new System.Drawing.Point(3, 96);
            this.pnlA.Name = "pnlA";
            this.pnlA.Size = new System.Drawing.Size(135, 187);
            this.pnlA.TabIndex = 1;
            // 
            // spinSizeA
            // 
            this.spinSizeA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spinSizeA.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSizeA.Location = new System.Drawing.Point(36, 163);
            this.spinSizeA.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinSizeA.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSizeA.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            this.spinSizeA.Name = "spinSizeA";
            this.spinSizeA.Size = new System.Drawing.Size(60, 21);
            this.spinSizeA.TabIndex = 3;
            this.spinSizeA.UnitsLabelWidth = 0;
            this.spinSizeA.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.spinSizeA.ValueChanged += new System.EventHandler(this.spinSizeA_ValueChanged);
            // 
            // btnAddA
            // 
            this.btnAddA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddA.Location = new System.Drawing.Point(0, 138);
            this.btnAddA.Name = "btnAddA";
            this.btnAddA.Size = new System.Drawing.Size(135, 23);
            this.btnAddA.TabIndex = 2;
            this.btnAddA.Text = "Add New";
            this.btnAddA.UseVisualStyleBackColor = true;
            this.btnAddA.Click += new System.EventHandler(this.btnAddA_Click);
            // 
            // btnDelA
            // 
            this.btnDelA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelA.Location = new System.Drawing.Point(0, 113);
            this.btnDelA.Name = "btnDelA";
            this.btnDelA.Size = new System.Drawing.Size(135, 23);
            this.btnDelA.TabIndex = 1;
            this.btnDelA.Text = "Delete Selected";
            this.btnDelA.UseVisualStyleBackColor = true;
            this.btnDelA.Click += new System.EventHandler(this.btnDelA_Click);
            // 
            // lstAQueues
            // 
            this.lstAQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAQueues.FormattingEnabled = true;
            this.lstAQueues.IntegralHeight = false;
            this.lstAQueues.Location = new System.Drawing.Point(0, 17);
            this.lstAQueues.Name = "lstAQueues";
            this.lstAQueues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAQueues.Size = new System.Drawing.Size(135, 94);
            this.lstAQueues.TabIndex = 0;
            this.lstAQueues.SelectedIndexChanged += new System.EventHandler(this.lstAQueues_SelectedIndexChanged);
            // 
            // lblAQueues
            // 
            this.lblAQueues.AutoSize = true;
            this.lblAQueues.Location = new System.Drawing.Point(0, 1);
            this.lblAQueues.Name = "lblAQueues";
            this.lblAQueues.Size = new System.Drawing.Size(0, 13);
            this.lblAQueues.TabIndex = 0;
            // 
            // lblSizeA
            // 
            this.lblSizeA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSizeA.Location = new System.Drawing.Point(0, 163);
            this.lblSizeA.Name = "lblSizeA";
            this.lblSizeA.Size = new System.Drawing.Size(42, 20);
            this.lblSizeA.TabIndex = 0;
            this.lblSizeA.Text = "Size:";
            this.lblSizeA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlB
            // 
            this.pnlB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlB.Controls.Add(this.lblBQSize);
            this.pnlB.Controls.Add(this.spinSizeB);
            this.pnlB.Controls.Add(this.btnAddB);
            this.pnlB.Controls.Add(this.btnDelB);
            this.pnlB.Controls.Add(this.lstBQueues);
            this.pnlB.Controls.Add(this.lblBQueues);
            this.pnlB.Controls.Add(this.lblSizeB);
            this.pnlB.Enabled = false;
            this.pnlB.Location = new System.Drawing.Point(144, 96);
            this.pnlB.Name = "pnlB";
            this.pnlB.Size = new System.Drawing.Size(135, 187);
            this.pnlB.TabIndex = 2;
            // 
            // spinSizeB
            // 
            this.spinSizeB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spinSizeB.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSizeB.Location = new System.Drawing.Point(36, 163);
            this.spinSizeB.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinSizeB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSizeB.Multiplier = new decimal(new int[] { 10, 0, 0, 65536 });
            this.spinSizeB.Name = "spinSizeB";
            this.spinSizeB.Size = new System.Drawing.Size(60, 21);
            this.spinSizeB.TabIndex = 3;
            this.spinSizeB.UnitsLabelWidth = 0;
            this.spinSizeB.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.spinSizeB.ValueChanged += new System.EventHandler(this.spinSizeB_ValueChanged);
            // 
            // btnAddB
            // 
            this.btnAddB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddB.Location = new System.Drawing.Point(0, 138);
            this.btnAddB.Name = "btnAddB";
            this.btnAddB.Size = new System.Drawing.Size(135, 23);
            this.btnAddB.TabIndex = 2;
            this.btnAddB.Text = "Add New";
            this.btnAddB.UseVisualStyleBackColor = true;
            this.btnAddB.Click += new System.EventHandler(this.btnAddB_Click);
            // 
            // btnDelB
            // 
            this.btnDelB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelB.Location = new System.Drawing.Point(0, 113);
            this.btnDelB.Name = "btnDelB";
            this.btnDelB.Size = new System.Drawing.Size(135, 23);
            this.btnDelB.TabIndex = 1;
            this.btnDelB.Text = "Delete Selected";
            this.btnDelB.UseVisualStyleBackColor = true;
            this.btnDelB.Click += new System.EventHandler(this.btnDelB_Click);
            // 
            // lstBQueues
            // 
            this.lstBQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBQueues.FormattingEnabled = true;
            this.lstBQueues.IntegralHeight = false;
            this.lstBQueues.Location = new System.Drawing.Point(0, 17);
            this.lstBQueues.Name = "lstBQueues";
            this.lstBQueues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstBQueues.Size = new System.Drawing.Size(135, 94);
            this.lstBQueues.TabIndex = 0;
            this.lstBQueues.SelectedIndexChanged += new System.EventHandler(this.lstBQueues_SelectedIndexChanged);
            // 
            // lblBQueues
            // 
            this.lblBQueues.AutoSize = true;
            this.lblBQueues.Location = new System.Drawing.Point(0, 1);
            this.lblBQueues.Name = "lblBQueues";
            this.lblBQueues.Size = new System.Drawing.Size(0, 13);
            this.lblBQueues.TabIndex = 0;
            // 
            // lblSizeB
            // 
            this.lblSizeB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSizeB.Location = new System.Drawing.Point(0, 163);
            this.lblSizeB.Name = "lblSizeB";
            this.lblSizeB.Size = new System.Drawing.Size(42, 20);
            this.lblSizeB.TabIndex = 0;
            this.lblSizeB.Text = "Size:";
            this.lblSizeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portMap
            // 
            this.portMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.portMap.BackColor = System.Drawing.Color.White;
            this.portMap.Location = new System.Drawing.Point(3, 18);
            this.portMap.MinimumSize = new System.Drawing.Size(247, 59);
            this.portMap.Name = "portMap";
            this.portMap.Size = new System.Drawing.Size(277, 59);
            this.portMap.TabIndex = 0;
            this.portMap.Text = "oltPathPortMapper1";
            this.portMap.SelectionChanged += new System.EventHandler(this.portMap_SelectionChanged);
            // 
            // lblAQSize
            // 
            this.lblAQSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAQSize.AutoSize = true;
            this.lblAQSize.Location = new System.Drawing.Point(97, 167);
            this.lblAQSize.Name = "lblAQSize";
            this.lblAQSize.Size = new System.Drawing.Size(35, 13);
            this.lblAQSize.TabIndex = 0;
            this.lblAQSize.Text = "x 4KB";
            this.lblAQSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBQSize
            // 
            this.lblBQSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBQSize.AutoSize = true;
            this.lblBQSize.Location = new System.Drawing.Point(97, 167);
            this.lblBQSize.Name = "lblBQSize";
            this.lblBQSize.Size = new System.Drawing.Size(35, 13);
            this.lblBQSize.TabIndex = 0;
            this.lblBQSize.Text = "x 4KB";
            this.lblBQSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OltNewPathEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlB);
            this.Controls.Add(this.pnlA);
            this.Controls.Add(this.portMap);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPortMapHint);
            this.Controls.Add(this.lblPortMap);
            this.MaximumSize = new System.Drawing.Size(285, 314);
            this.MinimumSize = new System.Drawing.Size(285, 314);
            this.Name = "OltNewPathEditor";
            this.Size = new System.Drawing.Size(285, 314);
            this.pnlA.ResumeLayout(false);
            this.pnlA.PerformLayout();
            this.pnlB.ResumeLayout(false);
            this.pnlB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPortMapHint;
        private System.Windows.Forms.Label lblPortMap;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private OltPathPortMapper portMap;
        private System.Windows.Forms.Panel pnlA;
        private System.Windows.Forms.Panel pnlB;
        private SharedControls.SpinnerWithUnits spinSizeB;
        private System.Windows.Forms.Button btnAddB;
        private System.Windows.Forms.Button btnDelB;
        private System.Windows.Forms.ListBox lstBQueues;
        private System.Windows.Forms.Label lblBQueues;
        private System.Windows.Forms.Label lblSizeB;
        private SharedControls.SpinnerWithUnits spinSizeA;
        private System.Windows.Forms.Button btnAddA;
        private System.Windows.Forms.Button btnDelA;
        private System.Windows.Forms.ListBox lstAQueues;
        private System.Windows.Forms.Label lblAQueues;
        private System.Windows.Forms.Label lblSizeA;
        private System.Windows.Forms.Label lblAQSize;
        private System.Windows.Forms.Label lblBQSize;
    }
}

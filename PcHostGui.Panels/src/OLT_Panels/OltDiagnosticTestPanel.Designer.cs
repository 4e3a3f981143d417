namespace PcHostGui.Panels.OLT_Panels
{
    partial class OltDiagnosticTestPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnExecute = new System.Windows.Forms.Button();
            this.tabsMain = new System.Windows.Forms.TabControl();
            this.tabRequest = new System.Windows.Forms.TabPage();
            this.chkLstSelect = new System.Windows.Forms.CheckedListBox();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.txtResults = new System.Windows.Forms.TextBox();
            this.comboResults = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label lblSelect = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblResults = new System.Windows.Forms.Label();
            this.tabsMain.SuspendLayout();
            this.tabRequest.SuspendLayout();
            this.tabResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelect
            // 
            lblSelect.AutoSize = true;
            lblSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSelect.Location = new System.Drawing.Point(6, 6);
            lblSelect.Name = "lblSelect";
            lblSelect.Size = new System.Drawing.Size(188, 13);
            lblSelect.TabIndex = 0;
            lblSelect.Text = "Select Diagnostic Tests to Run:";
            // 
            // lblResults
            // 
            lblResults.AutoSize = true;
            lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResults.Location = new System.Drawing.Point(6, 9);
            lblResults.Name = "lblResults";
            lblResults.Size = new System.Drawing.Size(150, 13);
            lblResults.TabIndex = 0;
            lblResults.Text = "Diagnostic Test Restults:";
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExecute.Location = new System.Drawing.Point(9, 265);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(119, 23);
            this.btnExecute.TabIndex = 8;
            this.btnExecute.Text = "Execute Tests";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // tabsMain
            // 
            this.tabsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabsMain.Controls.Add(this.tabRequest);
            this.tabsMain.Controls.Add(this.tabResult);
            this.tabsMain.Location = new System.Drawing.Point(3, 3);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            this.tabsMain.Size = new System.Drawing.Size(482, 320);
            this.tabsMain.TabIndex = 28;
            // 
            // tabRequest
            // 
            this.tabRequest.Controls.Add(this.chkLstSelect);
            this.tabRequest.Controls.Add(lblSelect);
            this.tabRequest.Controls.Add(this.btnExecute);
            this.tabRequest.Location = new System.Drawing.Point(4, 22);
            this.tabRequest.Name = "tabRequest";
            this.tabRequest.Padding = new System.Windows.Forms.Padding(3);
            this.tabRequest.Size = new System.Drawing.Size(474, 294);
            this.tabRequest.TabIndex = 0;
            this.tabRequest.Text = "Setup Requests";
            this.tabRequest.UseVisualStyleBackColor = true;
            // 
            // chkLstSelect
            // 
            this.chkLstSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLstSelect.CheckOnClick = true;
            this.chkLstSelect.FormattingEnabled = true;
            this.chkLstSelect.IntegralHeight = false;
            this.chkLstSelect.Location = new System.Drawing.Point(9, 22);
            this.chkLstSelect.Name = "chkLstSelect";
            this.chkLstSelect.Size = new System.Drawing.Size(239, 237);
            this.chkLstSelect.TabIndex = 0;
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.comboResults);
            this.tabResult.Controls.Add(this.txtResults);
            this.tabResult.Controls.Add(lblResults);
            this.tabResult.Location = new System.Drawing.Point(4, 22);
            this.tabResult.Name = "tabResult";
            this.tabResult.Padding = new System.Windows.Forms.Padding(3);
            this.tabResult.Size = new System.Drawing.Size(474, 294);
            this.tabResult.TabIndex = 1;
            this.tabResult.Text = "View Results";
            this.tabResult.UseVisualStyleBackColor = true;
            // 
            // txtResults
            // 
            this.txtResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtResults.Location = new System.Drawing.Point(9, 33);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.ReadOnly = true;
            this.txtResults.Size = new System.Drawing.Size(459, 255);
            this.txtResults.TabIndex = 1;
            // 
            // comboResults
            // 
            this.comboResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResults.FormattingEnabled = true;
            this.comboResults.Location = new System.Drawing.Point(162, 6);
            this.comboResults.Name = "comboResults";
            this.comboResults.Size = new System.Drawing.Size(306, 21);
            this.comboResults.TabIndex = 0;
            this.comboResults.SelectedIndexChanged += new System.EventHandler(this.comboResults_SelectedIndexChanged);
            // 
            // OltDiagnosticTestPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabsMain);
            this.Name = "OltDiagnosticTestPanel";
            this.Size = new System.Drawing.Size(488, 326);
            this.tabsMain.ResumeLayout(false);
            this.tabRequest.ResumeLayout(false);
            this.tabRequest.PerformLayout();
            this.tabResult.ResumeLayout(false);
            this.tabResult.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.TabControl tabsMain;
        private System.Windows.Forms.TabPage tabRequest;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.CheckedListBox chkLstSelect;
        private System.Windows.Forms.TextBox txtResults;
        private System.Windows.Forms.ComboBox comboResults;
    }
}

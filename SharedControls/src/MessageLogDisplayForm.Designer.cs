namespace SharedControls
{
    partial class MessageLogDisplayForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnResend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.msgEditor = new SharedControls.MessageEditor.MessageEditorWithBytes();
            this.SuspendLayout();
            // 
            // btnResend
            // 
            this.btnResend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResend.Location = new System.Drawing.Point(516, 385);
            this.btnResend.Name = "btnResend";
            this.btnResend.Size = new System.Drawing.Size(94, 23);
            this.btnResend.TabIndex = 1;
            this.btnResend.Text = "Re-Send";
            this.btnResend.UseVisualStyleBackColor = true;
            this.btnResend.Click += new System.EventHandler(this.btnResend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(616, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // msgEditor
            // 
            this.msgEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.msgEditor.Location = new System.Drawing.Point(12, 12);
            this.msgEditor.Name = "msgEditor";
            this.msgEditor.Size = new System.Drawing.Size(698, 367);
            this.msgEditor.TabIndex = 0;
            // 
            // MessageLogDisplayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(722, 420);
            this.Controls.Add(this.btnResend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.msgEditor);
            this.Name = "MessageLogDisplayForm";
            this.Text = "Parsed Message";
            this.ResumeLayout(false);

        }

        #endregion

        private SharedControls.MessageEditor.MessageEditorWithBytes msgEditor;
        private System.Windows.Forms.Button btnResend;
        private System.Windows.Forms.Button btnClose;
    }
}

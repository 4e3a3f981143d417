namespace SharedControls
{
    partial class ErrorOverlayPanel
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
            this.pnlOverlay = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.lblOverlayStack = new System.Windows.Forms.Label();
            this.lblOverlayType = new System.Windows.Forms.Label();
            this.lblOverlayTitle = new System.Windows.Forms.Label();
            this.pnlOverlay.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOverlay
            // 
            this.pnlOverlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pnlOverlay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOverlay.Controls.Add(this.btnHide);
            this.pnlOverlay.Controls.Add(this.lblOverlayStack);
            this.pnlOverlay.Controls.Add(this.lblOverlayType);
            this.pnlOverlay.Controls.Add(this.lblOverlayTitle);
            this.pnlOverlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOverlay.Location = new System.Drawing.Point(0, 0);
            this.pnlOverlay.Name = "pnlOverlay";
            this.pnlOverlay.Size = new System.Drawing.Size(400, 320);
            this.pnlOverlay.TabIndex = 0;
            this.pnlOverlay.SizeChanged += new System.EventHandler(this.pnlOverlay_SizeChanged);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHide.Location = new System.Drawing.Point(162, 283);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(75, 23);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // lblOverlayStack
            // 
            this.lblOverlayStack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOverlayStack.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverlayStack.Location = new System.Drawing.Point(4, 80);
            this.lblOverlayStack.Name = "lblOverlayStack";
            this.lblOverlayStack.Size = new System.Drawing.Size(392, 189);
            this.lblOverlayStack.TabIndex = 0;
            this.lblOverlayStack.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOverlayType
            // 
            this.lblOverlayType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOverlayType.Location = new System.Drawing.Point(4, 48);
            this.lblOverlayType.Name = "lblOverlayType";
            this.lblOverlayType.Size = new System.Drawing.Size(392, 23);
            this.lblOverlayType.TabIndex = 0;
            this.lblOverlayType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOverlayTitle
            // 
            this.lblOverlayTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOverlayTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverlayTitle.Location = new System.Drawing.Point(4, 24);
            this.lblOverlayTitle.Name = "lblOverlayTitle";
            this.lblOverlayTitle.Size = new System.Drawing.Size(392, 24);
            this.lblOverlayTitle.TabIndex = 0;
            this.lblOverlayTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ErrorOverlayPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlOverlay);
            this.Name = "ErrorOverlayPanel";
            this.Size = new System.Drawing.Size(400, 320);
            this.pnlOverlay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOverlay;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label lblOverlayStack;
        private System.Windows.Forms.Label lblOverlayType;
        private System.Windows.Forms.Label lblOverlayTitle;
    }
}

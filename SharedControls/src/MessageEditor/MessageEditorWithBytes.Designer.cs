namespace SharedControls.MessageEditor
{
    partial class MessageEditorWithBytes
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
            this.splitMain = new Utilities.CollapsableRightSplitContainer();
            this.hexBoxMain = new Be.Windows.Forms.HexBox();
            this.hexBoxHeader = new Be.Windows.Forms.StaticHexBox();
            this.msgEditor = new MessageEditor();
            this.splitMain.CollapsePanel.SuspendLayout();
            this.splitMain.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            // 
            // splitMain.CollapsePanel
            // 
            this.splitMain.CollapsePanel.Controls.Add(this.hexBoxMain);
            this.splitMain.CollapsePanel.Controls.Add(this.hexBoxHeader);
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.LabelBackColor = System.Drawing.SystemColors.ControlLight;
            this.splitMain.LabelFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.splitMain.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.splitMain.LabelPanelFixed = true;
            this.splitMain.LabelPanelSize = 337;
            this.splitMain.LabelText = "Hex Bytes";
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            // 
            // splitMain.MainPanel
            // 
            this.splitMain.MainPanel.Controls.Add(this.msgEditor);
            this.splitMain.Name = "splitMain";
            this.splitMain.Size = new System.Drawing.Size(686, 379);
            this.splitMain.TabIndex = 0;
            // 
            // hexBoxMain
            // 
            this.hexBoxMain.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.hexBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexBoxMain.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexBoxMain.LineInfoForeColor = System.Drawing.SystemColors.GrayText;
            this.hexBoxMain.Location = new System.Drawing.Point(0, 16);
            this.hexBoxMain.Name = "hexBoxMain";
            this.hexBoxMain.SelectionBackColor = System.Drawing.Color.FromArgb(100, 188, 100);
            this.hexBoxMain.ShadowSelectionColor = System.Drawing.Color.FromArgb(100, 60, 188, 255);
            this.hexBoxMain.Size = new System.Drawing.Size(337, 343);
            this.hexBoxMain.TabIndex = 1;
            this.hexBoxMain.UseFixedBytesPerLine = true;
            // 
            // hexBoxHeader
            // 
            this.hexBoxHeader.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.hexBoxHeader.BackColorDisabled = System.Drawing.SystemColors.GradientActiveCaption;
            this.hexBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.hexBoxHeader.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexBoxHeader.ForeColor = System.Drawing.Color.White;
            this.hexBoxHeader.LineInfoForeColor = System.Drawing.SystemColors.GrayText;
            this.hexBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.hexBoxHeader.Name = "hexBoxHeader";
            this.hexBoxHeader.SelectionBackColor = System.Drawing.SystemColors.GrayText;
            this.hexBoxHeader.ShadowSelectionColor = System.Drawing.Color.White;
            this.hexBoxHeader.ShadowSelectionVisible = false;
            this.hexBoxHeader.Size = new System.Drawing.Size(337, 16);
            this.hexBoxHeader.TabIndex = 0;
            this.hexBoxHeader.UseFixedBytesPerLine = true;
            // 
            // msgEditor
            // 
            this.msgEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msgEditor.Location = new System.Drawing.Point(0, 0);
            this.msgEditor.Name = "msgEditor";
            this.msgEditor.Size = new System.Drawing.Size(345, 379);
            this.msgEditor.TabIndex = 0;
            this.msgEditor.SelectedBytesChanged += new System.EventHandler(this.messageEditor_SelectedBytesChanged);
            this.msgEditor.ItemValueChanged += new System.EventHandler(this.messageEditor_ItemValueChanged);
            // 
            // MessageEditorWithBytes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitMain);
            this.Name = "MessageEditorWithBytes";
            this.Size = new System.Drawing.Size(686, 379);
            this.splitMain.CollapsePanel.ResumeLayout(false);
            this.splitMain.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Utilities.CollapsableRightSplitContainer splitMain;
        private Be.Windows.Forms.HexBox hexBoxMain;
        private Be.Windows.Forms.StaticHexBox hexBoxHeader;
        private MessageEditor msgEditor;
    }
}

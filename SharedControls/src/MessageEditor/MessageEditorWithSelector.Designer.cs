namespace SharedControls.MessageEditor
{
	partial class MessageEditorWithSelector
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
			this.splitSelector = new global::Utilities.CollapsableSplitContainer();
			this.msgSelector = new MessageSelector();
			this.msgEditor = new MessageEditorWithBytes();
			this.splitSelector.CollapsePanel.SuspendLayout();
			this.splitSelector.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitSelector
			// 
			this.splitSelector.CollapsePanel.Controls.Add(this.msgSelector);
			this.splitSelector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitSelector.LabelBackColor = System.Drawing.SystemColors.ControlLight;
			this.splitSelector.LabelFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.splitSelector.LabelForeColor = System.Drawing.SystemColors.ControlText;
			this.splitSelector.LabelPanelSize = 200;
			this.splitSelector.LabelText = "Message Types";
			this.splitSelector.Location = new System.Drawing.Point(0, 0);
			this.splitSelector.MainPanel.Controls.Add(this.msgEditor);
			this.splitSelector.Name = "splitSelector";
			this.splitSelector.Size = new System.Drawing.Size(834, 379);
			this.splitSelector.TabIndex = 0;
			// 
			// msgSelector
			// 
			this.msgSelector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.msgSelector.Location = new System.Drawing.Point(0, 0);
			this.msgSelector.MinimumSize = new System.Drawing.Size(149, 201);
			this.msgSelector.Name = "msgSelector";
			this.msgSelector.Size = new System.Drawing.Size(200, 359);
			this.msgSelector.TabIndex = 0;
			// 
			// msgEditor
			// 
			this.msgEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.msgEditor.Location = new System.Drawing.Point(0, 0);
			this.msgEditor.Name = "msgEditor";
			this.msgEditor.Size = new System.Drawing.Size(630, 379);
			this.msgEditor.TabIndex = 0;
			this.msgEditor.MessageTypeChanged += new System.EventHandler(this.msgEditor_MessageTypeChanged);
			// 
			// MessageEditorWithSelector
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.splitSelector);
			this.Name = "MessageEditorWithSelector";
			this.Size = new System.Drawing.Size(834, 379);
			this.splitSelector.CollapsePanel.ResumeLayout(false);
			this.splitSelector.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private global::Utilities.CollapsableSplitContainer splitSelector;
		private MessageSelector msgSelector;
		private MessageEditorWithBytes msgEditor;
	}
}

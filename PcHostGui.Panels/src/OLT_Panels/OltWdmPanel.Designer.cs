using System.ComponentModel;
namespace PcHostGui.Panels.OLT_Panels
{
	partial class OltWdmPanel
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			System.Windows.Forms.Label lblMaxLinksNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Location = new System.Drawing.Point(7, 7);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(149, 17);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "WDM Mode Enabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// lblMaxLinksNote
			// 
			lblMaxLinksNote.AutoSize = true;
			lblMaxLinksNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblMaxLinksNote.ForeColor = System.Drawing.SystemColors.HotTrack;
			lblMaxLinksNote.Location = new System.Drawing.Point(4, 30);
			lblMaxLinksNote.Margin = new System.Windows.Forms.Padding(3);
			lblMaxLinksNote.Name = "lblMaxLinksNote";
			lblMaxLinksNote.Size = new System.Drawing.Size(114, 13);
			lblMaxLinksNote.TabIndex = 0;
			lblMaxLinksNote.Text = "Note: In order to change the OLT WDM settings, the OLT must be disabled.";
			// 
			// OltWdmPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(lblMaxLinksNote);
			this.Controls.Add(this.chkEnabled);
			this.Name = "OltWdmPanel";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Size = new System.Drawing.Size(496, 352);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox chkEnabled;
	}
}

namespace PcHostGui.Panels.Link_Panels {
	partial class LinkLegacyPppoeEntriesPanel {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpMain = new System.Windows.Forms.GroupBox();
			this.lnkClear = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// grpMain
			// 
			this.grpMain.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			            | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.grpMain.Location = new System.Drawing.Point( 7, 7 );
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size( 474, 312 );
			this.grpMain.TabIndex = 0;
			this.grpMain.TabStop = false;
			this.grpMain.Text = "PPPoE Entries";
			// 
			// lnkClear
			// 
			this.lnkClear.AutoSize = true;
			this.lnkClear.Location = new System.Drawing.Point( 406, 7 );
			this.lnkClear.Name = "lnkClear";
			this.lnkClear.Size = new System.Drawing.Size( 66, 13 );
			this.lnkClear.TabIndex = 1;
			this.lnkClear.TabStop = true;
			this.lnkClear.Text = "Clear Entries";
			this.lnkClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkClear_LinkClicked );
			// 
			// LinkLegacyPppoeEntriesPanel
			// 
			this.Controls.Add( this.lnkClear );
			this.Controls.Add( this.grpMain );
			this.Name = "LinkLegacyPppoeEntriesPanel";
			this.Padding = new System.Windows.Forms.Padding( 4 );
			this.Size = new System.Drawing.Size( 488, 326 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox grpMain;
		private System.Windows.Forms.LinkLabel lnkClear;

	}
}

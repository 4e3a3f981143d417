namespace PcHostGui.Panels.Dest_Panels {
	partial class DestLearningPanel {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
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
			this.ctrlMain = new Dest_Panels.DestLearningControl();
			this.SuspendLayout();
			// 
			// ctrlMain
			// 
			this.ctrlMain.Location = new System.Drawing.Point( 7, 7 );
			this.ctrlMain.MaxEntries = 1;
			this.ctrlMain.MaximumSize = new System.Drawing.Size( 293, 198 );
			this.ctrlMain.MinEntries = 1;
			this.ctrlMain.MinimumSize = new System.Drawing.Size( 293, 198 );
			this.ctrlMain.Name = "ctrlMain";
			this.ctrlMain.Size = new System.Drawing.Size( 293, 198 );
			this.ctrlMain.TabIndex = 0;
			this.ctrlMain.ValueChanged += new System.EventHandler( this.ctrlMain_ValueChanged );
			// 
			// DestLearningPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.ctrlMain );
			this.Name = "DestLearningPanel";
			this.Padding = new System.Windows.Forms.Padding( 4 );
			this.Size = new System.Drawing.Size( 496, 352 );
			this.ResumeLayout( false );

		}

		#endregion

		private DestLearningControl ctrlMain;
	}
}

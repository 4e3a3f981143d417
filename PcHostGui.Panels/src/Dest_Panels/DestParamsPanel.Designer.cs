namespace PcHostGui.Panels.Dest_Panels {
	partial class DestParamsPanel {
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
			this.spinNumLinks = new Utilities.NumericSpinner();
			this.lblNumLinks = new System.Windows.Forms.Label();
			this.tabsMain = new System.Windows.Forms.TabControl();
			this.tabFirst = new System.Windows.Forms.TabPage();
			this.pathEditor = new DestPathEditor();
			this.lblLinkMac = new System.Windows.Forms.Label();
			this.lnkSelector = new System.Windows.Forms.LinkLabel();
			this.statusLueAvail = new System.Windows.Forms.StatusStrip();
			this.statusLblLue = new System.Windows.Forms.ToolStripStatusLabel();
			( (System.ComponentModel.ISupportInitialize)( this.spinNumLinks ) ).BeginInit();
			this.tabsMain.SuspendLayout();
			this.tabFirst.SuspendLayout();
			this.statusLueAvail.SuspendLayout();
			this.SuspendLayout();
			// 
			// spinNumLinks
			// 
			this.spinNumLinks.HasHexContextMenu = false;
			this.spinNumLinks.Location = new System.Drawing.Point( 81, 7 );
			this.spinNumLinks.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.spinNumLinks.Name = "spinNumLinks";
			this.spinNumLinks.Size = new System.Drawing.Size( 120, 20 );
			this.spinNumLinks.TabIndex = 0;
			this.spinNumLinks.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.spinNumLinks.ValueChanged += new System.EventHandler( this.spinNumLinks_ValueChanged );
			// 
			// lblNumLinks
			// 
			this.lblNumLinks.AutoSize = true;
			this.lblNumLinks.Location = new System.Drawing.Point( 6, 9 );
			this.lblNumLinks.Name = "lblNumLinks";
			this.lblNumLinks.Size = new System.Drawing.Size( 62, 13 );
			this.lblNumLinks.TabIndex = 0;
			this.lblNumLinks.Text = "Total Links:";
			// 
			// tabsMain
			// 
			this.tabsMain.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			            | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tabsMain.Controls.Add( this.tabFirst );
			this.tabsMain.Location = new System.Drawing.Point( 7, 33 );
			this.tabsMain.Name = "tabsMain";
			this.tabsMain.SelectedIndex = 0;
			this.tabsMain.Size = new System.Drawing.Size( 482, 290 );
			this.tabsMain.TabIndex = 4;
			// 
			// tabFirst
			// 
			this.tabFirst.Controls.Add( this.pathEditor );
			this.tabFirst.Controls.Add( this.lblLinkMac );
			this.tabFirst.Controls.Add( this.lnkSelector );
			this.tabFirst.Location = new System.Drawing.Point( 4, 22 );
			this.tabFirst.Name = "tabFirst";
			this.tabFirst.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabFirst.Size = new System.Drawing.Size( 474, 264 );
			this.tabFirst.TabIndex = 0;
			this.tabFirst.Text = "Link 0";
			this.tabFirst.UseVisualStyleBackColor = true;
			// 
			// pathEditor
			// 
			this.pathEditor.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			            | System.Windows.Forms.AnchorStyles.Left )
			            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pathEditor.Location = new System.Drawing.Point( 0, 24 );
			this.pathEditor.Name = "pathEditor";
			this.pathEditor.Padding = new System.Windows.Forms.Padding( 4 );
			this.pathEditor.Size = new System.Drawing.Size( 474, 240 );
			this.pathEditor.TabIndex = 2;
			this.pathEditor.ValueChanged += new System.EventHandler( this.pathEditor_ValueChanged );
			// 
			// lblLinkMac
			// 
			this.lblLinkMac.AutoSize = true;
			this.lblLinkMac.Location = new System.Drawing.Point( 7, 6 );
			this.lblLinkMac.Name = "lblLinkMac";
			this.lblLinkMac.Size = new System.Drawing.Size( 46, 13 );
			this.lblLinkMac.TabIndex = 0;
			this.lblLinkMac.Text = "ERROR";
			// 
			// lnkSelector
			// 
			this.lnkSelector.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lnkSelector.Location = new System.Drawing.Point( 250, 4 );
			this.lnkSelector.Name = "lnkSelector";
			this.lnkSelector.Size = new System.Drawing.Size( 218, 17 );
			this.lnkSelector.TabIndex = 1;
			this.lnkSelector.TabStop = true;
			this.lnkSelector.Text = "ERROR";
			this.lnkSelector.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lnkSelector.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkSelector_LinkClicked );
			// 
			// statusLueAvail
			// 
			this.statusLueAvail.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.statusLblLue} );
			this.statusLueAvail.Location = new System.Drawing.Point( 4, 326 );
			this.statusLueAvail.Name = "statusLueAvail";
			this.statusLueAvail.Size = new System.Drawing.Size( 488, 22 );
			this.statusLueAvail.SizingGrip = false;
			this.statusLueAvail.TabIndex = 5;
			// 
			// statusLblLue
			// 
			this.statusLblLue.Name = "statusLblLue";
			this.statusLblLue.Size = new System.Drawing.Size( 0, 17 );
			// 
			// DestParamsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.statusLueAvail );
			this.Controls.Add( this.tabsMain );
			this.Controls.Add( this.spinNumLinks );
			this.Controls.Add( this.lblNumLinks );
			this.Name = "DestParamsPanel";
			this.Padding = new System.Windows.Forms.Padding( 4 );
			this.Size = new System.Drawing.Size( 496, 352 );
			( (System.ComponentModel.ISupportInitialize)( this.spinNumLinks ) ).EndInit();
			this.tabsMain.ResumeLayout( false );
			this.tabFirst.ResumeLayout( false );
			this.tabFirst.PerformLayout();
			this.statusLueAvail.ResumeLayout( false );
			this.statusLueAvail.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private Utilities.NumericSpinner spinNumLinks;
		private System.Windows.Forms.Label lblNumLinks;
		private System.Windows.Forms.TabControl tabsMain;
		private System.Windows.Forms.TabPage tabFirst;
		private System.Windows.Forms.Label lblLinkMac;
		private System.Windows.Forms.LinkLabel lnkSelector;
		private DestPathEditor pathEditor;
		private System.Windows.Forms.StatusStrip statusLueAvail;
		private System.Windows.Forms.ToolStripStatusLabel statusLblLue;
	}
}

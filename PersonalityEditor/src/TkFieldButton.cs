/*
 * Wraps a single button in a user control and re-raises its Click as ButtonClicked. The control
 * itself is passed as the argument, so listeners get this control rather than the inner button.
 * The constructor sets the caption after the designer code runs, which replaces the placeholder
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Summary description for TkFieldButton.
    /// </summary>
    public class TkFieldButton : System.Windows.Forms.UserControl
	{
		#region Constructors & Dispose
		public TkFieldButton(string pText)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ButtonMain.Text = pText;
		}

		protected override void Dispose( bool pDisposing )
		{
			if ( pDisposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( pDisposing );
		}
		#endregion
		#region Public Interface
		public event Utilities.ValueChangedHandler ButtonClicked;
		#endregion
		#region Private Methods
		private void InitializeComponent()
		{
			this.ButtonMain = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ButtonMain
			// 
			this.ButtonMain.Location = new System.Drawing.Point(0, 4);
			this.ButtonMain.Name = "ButtonMain";
			this.ButtonMain.Size = new System.Drawing.Size(112, 20);
			this.ButtonMain.TabIndex = 0;
			this.ButtonMain.Text = "Text!";
			this.ButtonMain.Click += new System.EventHandler(this.ButtonMain_Click);
			// 
			// TkFieldButton
			// 
			this.Controls.Add(this.ButtonMain);
			this.Name = "TkFieldButton";
			this.Size = new System.Drawing.Size(344, 24);
			this.ResumeLayout(false);
		}
		private void OnButtonClicked()
		{
			// The event is null while nobody subscribes, so it is checked before raising.
			if(this.ButtonClicked != null)
				ButtonClicked(this);
		}
		#endregion
		#region Event Handlers
		private void ButtonMain_Click(object sender, System.EventArgs e)
		{
			OnButtonClicked();
		}
		#endregion
		#region Private Fields
		private System.Windows.Forms.Button ButtonMain;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}

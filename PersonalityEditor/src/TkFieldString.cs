/*
 * Pairs a label with a single-line text box and raises ValueChanged, with the control as argument,
 * on every text change. Typed and pasted input is limited to letters, digits and the characters in
 * OK_CHARS. Keystrokes are filtered in KeyPress and clipboard text in DoPaste, while KeyDown
 * reroutes the copy, cut and paste shortcuts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;

namespace PersonalityEditor
{
	/// <summary>
	/// Summary description for TkFieldString.
	/// </summary>
	public class TkFieldString : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The backspace character is listed so that KeyPress does not swallow it.
		/// </summary>
		private const string OK_CHARS = "_-\\/[]{}()<>\b~+=?";
		public TkFieldString(string pMessage, int pLabelWidth)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			LabelMain.Text = pMessage;
			LabelMain.Width = pLabelWidth;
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
		#region Public Interface
		public event Utilities.ValueChangedHandler ValueChanged;

		public string Value
		{
			get
			{
				return TextBoxMain.Text;
			}
			set
			{
				TextBoxMain.Text = value;
			}
		}
		#endregion
		#region Private Methods
		private void InitializeComponent()
		{
			this.LabelMain = new System.Windows.Forms.Label();
			this.TextBoxMain = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// LabelMain
			// 
			this.LabelMain.Dock = System.Windows.Forms.DockStyle.Left;
			this.LabelMain.Location = new System.Drawing.Point(0, 0);
			this.LabelMain.Name = "LabelMain";
			this.LabelMain.Size = new System.Drawing.Size(104, 20);
			this.LabelMain.TabIndex = 1;
			this.LabelMain.Text = "Default Value";
			this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxMain
			// 
			this.TextBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBoxMain.Location = new System.Drawing.Point(104, 0);
			this.TextBoxMain.Name = "TextBoxMain";
			this.TextBoxMain.Size = new System.Drawing.Size(216, 20);
			this.TextBoxMain.TabIndex = 2;
			this.TextBoxMain.Text = "";
			this.TextBoxMain.KeyDown += new KeyEventHandler(TextBoxMain_KeyDown);
			this.TextBoxMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxMain_KeyPress);
			this.TextBoxMain.TextChanged += new System.EventHandler(this.TextBoxMain_TextChanged);
			// 
			// TkFieldString
			// 
			this.Controls.Add(this.TextBoxMain);
			this.Controls.Add(this.LabelMain);
			this.Name = "TkFieldString";
			this.Size = new System.Drawing.Size(320, 20);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Public entry point for the same filtered paste that Ctrl+V uses.
		/// </summary>
		public void Paste()
		{
			DoPaste();
		}
		private void OnValueChanged()
		{
			if(ValueChanged != null)
				ValueChanged(this);
		}
		#endregion
		#region Event Handlers
		private void TextBoxMain_TextChanged(object pSender, System.EventArgs e)
		{
			OnValueChanged();
		}
		private void TextBoxMain_KeyPress(object pSender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// reject all keypresses that result in a char that's not alphanumeric
			if(!(Char.IsLetterOrDigit(e.KeyChar) || OK_CHARS.IndexOf(e.KeyChar) >= 0))
				e.Handled = true;
		}
		#endregion
		#region Private Fields
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox TextBoxMain;
		private System.Windows.Forms.Label LabelMain;
		#endregion

		private void DoPaste()
		{
			System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
			if(d.GetDataPresent(typeof(string)))
			{
				string clip = (string)d.GetData(typeof(string));
				// I want to trim any non-word characters on the paste
				string result = "";
				foreach(Char c in clip)
				{
					if((Char.IsLetterOrDigit(c) || OK_CHARS.IndexOf(c) >= 0))
						result += c;
				}
				this.TextBoxMain.SelectedText = result;
			}
		}

		private void TextBoxMain_KeyDown(object pSender, KeyEventArgs e)
		{
			// we are actually downstream of where the key appears in the
			// textbox, so we need to do copy/cut/paste ourselves
			Keys k = (Keys)((int)e.KeyData & ~(int)Keys.Shift);
			if(k == (Keys.C | Keys.Control))
			{
				this.TextBoxMain.Copy();
			}
			else if(k == (Keys.X | Keys.Control))
			{
				this.TextBoxMain.Cut();
			}
			else if(k == (Keys.V | Keys.Control))
			{
				DoPaste();
			}
		}
	}
}

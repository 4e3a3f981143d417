/*
 * Shows one labelled byte-sequence field and edits it through a HexOrAsciiControl, which fills the
 * area to the right of the label. The public Value is a ulong array: on read, each byte from the
 * inner control is widened to ulong, and on write, each ulong is narrowed to a byte. Edits in the
 * inner control are forwarded as this control's own ValueChanged event. Clicking the label moves
 * focus to the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
	public class TkFieldHexAscii : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		private Utilities.HexOrAsciiControl HexOrAsciiMain;
		private System.Windows.Forms.Label LabelMain;

		public event Utilities.ValueChangedHandler ValueChanged;

		/// <summary>
		/// The getter reads CurrentValuePadded rather than CurrentValue, so the array it returns
		/// can differ from the last one assigned.
		/// </summary>
		public ulong[] Value
		{
			get 
			{
				byte[] tmpVal = HexOrAsciiMain.CurrentValuePadded;
				ulong[] value = new ulong[tmpVal.Length];
				for(int i = 0; i < tmpVal.Length; i++)
				{
					value[i] = Convert.ToUInt64(tmpVal[i]);
				}
				return value; 
			}
			set 
			{
				byte[] tmpVal = new byte[value.Length];
				for(int i = 0; i < tmpVal.Length; i++)
				{
					// Convert.ToByte throws OverflowException for values above 255, and that
					// element becomes 0 instead; for example {65, 300} is stored as {65, 0}.
					try
					{
						tmpVal[i] = Convert.ToByte(value[i]);
					}
					catch(Exception)
					{
						tmpVal[i] = 0;
					}
				}
				HexOrAsciiMain.CurrentValue = tmpVal; 
			}
		}

		public bool ReadOnly
		{
			get { return HexOrAsciiMain.ReadOnly; }
			set { HexOrAsciiMain.ReadOnly = value; }
		}
		public TkFieldHexAscii(PersNodeField pNode, int pLabelWidth) : this(pNode, pLabelWidth, false)
		{ }

		public TkFieldHexAscii(PersNodeField pNode, int pLabelWidth, bool pEditDefault)
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			Tag = pNode;
			LabelMain.Text = pNode.Name;
			LabelMain.Width = pLabelWidth;
			// The byte limit comes from the length of the node's current value, and it is set
			// before either the current value or the default value is loaded.
			HexOrAsciiMain.MaxBytes = pNode.Value.Length;
			if(pEditDefault)
			{
				Value = pNode.Default;
			}
			else
			{
				Value = pNode.Value;
			}
			
			

			// The handler is attached only after the initial Value is assigned, so loading the
			// node's value never reaches ValueChanged subscribers.
			HexOrAsciiMain.ValueChanged += new Utilities.ValueChangedHandler(HexOrAsciiMain_ValueChanged);
		}

		/// <summary>
		/// This overload sets no Tag and loads no value, so the editor starts with the empty byte
		/// array from InitializeComponent.
		/// </summary>
		public TkFieldHexAscii( string pMessage, int pLabelWidth, int pMaxBytes )
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			LabelMain.Text = pMessage;
			LabelMain.Width = pLabelWidth;
			HexOrAsciiMain.MaxBytes = pMaxBytes;

			HexOrAsciiMain.ValueChanged += new Utilities.ValueChangedHandler(HexOrAsciiMain_ValueChanged);
		}

		#region Windows Forms Designer generated

		protected override void Dispose(bool pDisposing)
		{
			if (pDisposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( pDisposing );
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.HexOrAsciiMain = new Utilities.HexOrAsciiControl();
			this.LabelMain = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// HexOrAsciiMain
			// 
			this.HexOrAsciiMain.CurrentValue = new byte[0];
			this.HexOrAsciiMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HexOrAsciiMain.Location = new System.Drawing.Point(96, 0);
			this.HexOrAsciiMain.MaxBytes = 0;
			this.HexOrAsciiMain.Name = "HexOrAsciiMain";
			this.HexOrAsciiMain.Size = new System.Drawing.Size(240, 80);
			this.HexOrAsciiMain.TabIndex = 0;
			// 
			// LabelMain
			// 
			this.LabelMain.Dock = System.Windows.Forms.DockStyle.Left;
			this.LabelMain.Location = new System.Drawing.Point(0, 0);
			this.LabelMain.Name = "LabelMain";
			this.LabelMain.Size = new System.Drawing.Size(96, 80);
			this.LabelMain.TabIndex = 3;
			this.LabelMain.Text = "SelectionName:";
			this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
			// 
			// TkFieldHexAscii
			// 
			this.Controls.Add(this.HexOrAsciiMain);
			this.Controls.Add(this.LabelMain);
			this.Name = "TkFieldHexAscii";
			this.Size = new System.Drawing.Size(336, 80);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this);
			}
		}

		private void LabelMain_Click(object pSender, EventArgs e)
		{
			HexOrAsciiMain.Focus();
		}

		private void HexOrAsciiMain_ValueChanged(Control pControl)
		{
			OnValueChanged();
		}
	}
}

/*
 * Shows one labelled field as a row of small text boxes, one per element of the node's value
 * array, inside an auto-scrolling panel. The boxes show and parse their text as hex or decimal,
 * depending on the list selector of the linked node, or of the node itself when it has no linked
 * node. Each text change resizes that box to fit its text and shifts every later box by the same
 * amount. After each change, ValueChanged is raised.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
	public class TkFieldList : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LabelMain;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel PanelMain;
		private System.Windows.Forms.Panel PanelLeft;

		private bool _hex;
		private ArrayList _boxes;
		private int _bits;
        private bool _readOnly;

		public event Utilities.ValueChangedHandler ValueChanged;

		/// <summary>
		/// The setter reads value[0] through value[_boxes.Count - 1], so the array must be at least
		/// that long, and any extra elements are ignored. In hex mode 255 is written as "FF";
		/// otherwise it is written as "255".
		/// </summary>
		public ulong[] Value
		{
			get
			{
				ulong[] array;
				array = new ulong[_boxes.Count];

				for (int curIndex = 0; curIndex < _boxes.Count; curIndex++)
				{
					array[curIndex] = Utilities.util.Parse(((TextBox)_boxes[curIndex]).Text, _hex);
				}

				return array;
			}
			set
			{
				int curIndex;

				for (curIndex = 0; curIndex < _boxes.Count; curIndex++)
				{
					((TextBox)_boxes[curIndex]).Text = value[curIndex].ToString(_hex ? "X" : "");
				}
			}
		}


        /// <summary>
        /// Read-only mode disables each box instead of setting TextBox.ReadOnly, so the text cannot
        /// be selected either.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set 
            {
                _readOnly = value;

                foreach (TextBox box in _boxes)
                {
                    box.Enabled = !_readOnly;
                }
            }
        }

		public TkFieldList(PersNodeField pNode, int pLabelWidth) : this(pNode, pLabelWidth, false)
		{ }

		public TkFieldList(PersNodeField pNode, int pLabelWidth, bool pEditDefault)
		{
			int curLeft = 0;

			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

            _readOnly = false;
			Tag = pNode;
			Height = 20 + SystemInformation.HorizontalScrollBarHeight;	// account for scroll bar

			PersNodeField links = pNode.LinkedNode;
			// The cast requires the selector to be a SelectorList; any other selector type throws
			// InvalidCastException.
			Selector s = links != null ? links.Selector : pNode.Selector;
			_hex = ((SelectorList)s).Hex;
			_bits = pNode.NumBits;

			_boxes = new ArrayList();
			for (int curIndex = 0; curIndex < pNode.Value.Length; curIndex++)
			{
				Utilities.ValidatedTextBox box = new Utilities.ValidatedTextBox(_hex, _bits);
				box.BorderStyle = BorderStyle.FixedSingle;
				box.Left = curLeft;
				box.TextChanged += new EventHandler(TextBox_TextChanged);

				_boxes.Add(box);
				PanelMain.Controls.Add(box);

				// Subtracting 1 makes the borders of neighbouring boxes overlap; with 40-pixel
				// boxes, the left edges fall at 0, 39, 78.
				curLeft += box.Width - 1;	// account for border
			}

			LabelMain.Text = pNode.Name;

			PanelLeft.Width = pLabelWidth;
			PanelMain.Left = pLabelWidth;
			PanelMain.Width = this.Width - PanelLeft.Width;

			// The value is assigned after the boxes exist and TextChanged is attached, so loading
			// it also sizes every box to its text.
			if (pEditDefault)
			{
				Value = pNode.Default;
			}
			else
			{
				Value = pNode.Value;
			}
		}

		#region Windows Forms Designer generated

		protected override void Dispose(bool pDisposing)
		{
			if (pDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(pDisposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelMain = new System.Windows.Forms.Label();
			this.PanelMain = new System.Windows.Forms.Panel();
			this.PanelLeft = new System.Windows.Forms.Panel();
			this.PanelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelMain
			// 
			this.LabelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.LabelMain.Location = new System.Drawing.Point(0, 0);
			this.LabelMain.Name = "LabelMain";
			this.LabelMain.Size = new System.Drawing.Size(96, 20);
			this.LabelMain.TabIndex = 0;
			this.LabelMain.Text = "SelectionName:";
			this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LabelMain.Click += new System.EventHandler(this.LabelMain_Click);
			// 
			// PanelMain
			// 
			this.PanelMain.AutoScroll = true;
			this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMain.Location = new System.Drawing.Point(96, 0);
			this.PanelMain.Name = "PanelMain";
			this.PanelMain.Size = new System.Drawing.Size(272, 56);
			this.PanelMain.TabIndex = 1;
			// 
			// PanelLeft
			// 
			this.PanelLeft.Controls.Add(this.LabelMain);
			this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.PanelLeft.Location = new System.Drawing.Point(0, 0);
			this.PanelLeft.Name = "PanelLeft";
			this.PanelLeft.Size = new System.Drawing.Size(96, 56);
			this.PanelLeft.TabIndex = 2;
			// 
			// TkFieldList
			// 
			this.Controls.Add(this.PanelMain);
			this.Controls.Add(this.PanelLeft);
			this.Name = "TkFieldList";
			this.Size = new System.Drawing.Size(368, 56);
			this.PanelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnValueChanged()
		{
			if (ValueChanged != null)
			{
				ValueChanged(this);
			}
		}

		private void LabelMain_Click(object pSender, EventArgs e)
		{
			PanelMain.Focus();
		}

		private void TextBox_TextChanged(object pSender, EventArgs e)
		{
			Graphics g;
			int oriSize;
			int adjSize;
			int cursorPos;

			int index;

			g = CreateGraphics();
			SuspendLayout();

			// adjust the box's width to reflect current value
			oriSize = ((Control)pSender).Width;
			string aValue = ((TextBox)pSender).Text;
			// Empty text is measured as a single space, so an empty box keeps a clickable width
			// instead of shrinking to 2 pixels.
			if (aValue == "")
				aValue = " ";
			((Control)pSender).Width = (int)g.MeasureString(aValue, ((Control)pSender).Font).Width + 2;

			// Moving the caret to 0 and scrolling brings the start of the text back into view
			// after the resize, then the user's caret position is restored.
			cursorPos = ((TextBox)pSender).SelectionStart;
			((TextBox)pSender).SelectionStart = 0;
			((TextBox)pSender).ScrollToCaret();
			((TextBox)pSender).SelectionStart = cursorPos;

			adjSize = ((Control)pSender).Width - oriSize;

			// Later boxes move by the change in width; for example, if a box grows from 30 to 45
			// pixels, every box after it moves 15 pixels to the right.
			for (index = _boxes.IndexOf(pSender) + 1; index < _boxes.Count; index++)
			{
				((Control)_boxes[index]).Left += adjSize;
			}

			ResumeLayout();
			OnValueChanged();
		}
	}
}

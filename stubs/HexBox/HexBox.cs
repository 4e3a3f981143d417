// Stand-in for the outside Be.Windows.Forms.HexBox library (not served by NuGet). Written from
// the project's callers: a control that shows the bytes of an IByteProvider as hex pairs, lines
// of a fixed or fitting byte count, with a selection, a caret and hex-digit editing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
	/// <summary>
	/// Shows the provider's bytes as two hex digits each ("0A 1B ..."). When not ReadOnly, hex
	/// digits overwrite the nibble at the caret (appending a byte at the end), Delete/Backspace
	/// remove bytes, the arrow keys, Home and End move the caret and a mouse drag selects.
	/// </summary>
	public class HexBox : Control
	{
		private IByteProvider byteProvider;
		private readonly VScrollBar vScrollBar;
		private bool vScrollBarVisible;
		private bool readOnly;
		private bool useFixedBytesPerLine;
		private int bytesPerLine = 16;
		private long topLine;
		private long caret;
		private int caretNibble;
		private long selectionStart;
		private long selectionLength;
		private long dragAnchor = -1;
		private Color selectionBackColor = Color.Blue;
		private readonly Color selectionForeColor = Color.White;
		private Color shadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
		private bool shadowSelectionVisible = true;
		private Color backColorDisabled = Color.FromArgb(255, 0xf4, 0xf4, 0xf4);
		private Color lineInfoForeColor = Color.Empty;

		public HexBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = Color.White;
			Font = new Font("Courier New", 9F);

			vScrollBar = new VScrollBar();
			vScrollBar.Dock = DockStyle.Right;
			vScrollBar.Visible = false;
			vScrollBar.Scroll += (s, e) => { topLine = vScrollBar.Value; Invalidate(); };
			Controls.Add(vScrollBar);
		}

		#region Properties
		/// <summary>The shown bytes; null shows nothing.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IByteProvider ByteProvider
		{
			get { return byteProvider; }
			set
			{
				if (byteProvider == value)
					return;
				if (byteProvider != null)
				{
					byteProvider.Changed -= ByteProvider_Changed;
					byteProvider.LengthChanged -= ByteProvider_Changed;
				}
				byteProvider = value;
				if (byteProvider != null)
				{
					byteProvider.Changed += ByteProvider_Changed;
					byteProvider.LengthChanged += ByteProvider_Changed;
				}
				topLine = 0;
				caret = 0;
				caretNibble = 0;
				selectionStart = 0;
				selectionLength = 0;
				UpdateScrollBar();
				Invalidate();
			}
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; Invalidate(); }
		}

		/// <summary>
		/// True: every line holds BytesPerLine bytes. False: as many bytes as fit the width.
		/// </summary>
		[DefaultValue(false)]
		public bool UseFixedBytesPerLine
		{
			get { return useFixedBytesPerLine; }
			set { useFixedBytesPerLine = value; UpdateScrollBar(); Invalidate(); }
		}

		[DefaultValue(16)]
		public int BytesPerLine
		{
			get { return bytesPerLine; }
			set { bytesPerLine = Math.Max(1, value); UpdateScrollBar(); Invalidate(); }
		}

		/// <summary>The number of bytes on one line.</summary>
		[Browsable(false)]
		public int HorizontalByteCount
		{
			get
			{
				if (useFixedBytesPerLine)
					return bytesPerLine;
				return Math.Max(1, TextWidth / (3 * CharWidth));
			}
		}

		/// <summary>The number of whole lines that fit the height.</summary>
		[Browsable(false)]
		public int VerticalByteCount
		{
			get { return Math.Max(0, ClientSize.Height / LineHeight); }
		}

		[DefaultValue(false)]
		public bool VScrollBarVisible
		{
			get { return vScrollBarVisible; }
			set
			{
				vScrollBarVisible = value;
				vScrollBar.Visible = value;
				if (!value)
					topLine = 0;
				UpdateScrollBar();
				Invalidate();
			}
		}

		public Color SelectionBackColor
		{
			get { return selectionBackColor; }
			set { selectionBackColor = value; Invalidate(); }
		}

		/// <summary>Colour of the selection while the box has no focus.</summary>
		public Color ShadowSelectionColor
		{
			get { return shadowSelectionColor; }
			set { shadowSelectionColor = value; Invalidate(); }
		}

		/// <summary>Whether the selection shows (in ShadowSelectionColor) while unfocused.</summary>
		[DefaultValue(true)]
		public bool ShadowSelectionVisible
		{
			get { return shadowSelectionVisible; }
			set { shadowSelectionVisible = value; Invalidate(); }
		}

		/// <summary>Background while the control is disabled.</summary>
		public Color BackColorDisabled
		{
			get { return backColorDisabled; }
			set { backColorDisabled = value; Invalidate(); }
		}

		/// <summary>
		/// Colour of the line offset column. This box shows only the hex column (the way the
		/// callers lay it out), so the value is kept for the designer code that sets it.
		/// </summary>
		public Color LineInfoForeColor
		{
			get { return lineInfoForeColor; }
			set { lineInfoForeColor = value; }
		}
		#endregion

		/// <summary>Selects length bytes from start and scrolls them into view.</summary>
		public void Select(long start, long length)
		{
			long max = byteProvider == null ? 0 : byteProvider.Length;
			selectionStart = Math.Max(0, Math.Min(start, max));
			selectionLength = Math.Max(0, Math.Min(length, max - selectionStart));
			caret = selectionStart;
			caretNibble = 0;
			ScrollToCaret();
			Invalidate();
		}

		#region Layout helpers
		private int CharWidth
		{
			get
			{
				// Measured on a memory bitmap, so no window handle is needed.
				using (Bitmap bmp = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					SizeF size = g.MeasureString("00000000", Font, PointF.Empty, StringFormat.GenericTypographic);
					return Math.Max(1, (int)Math.Ceiling(size.Width / 8));
				}
			}
		}

		private int LineHeight
		{
			get { return Math.Max(1, Font.Height); }
		}

		private int TextWidth
		{
			get { return ClientSize.Width - (vScrollBarVisible ? vScrollBar.Width : 0); }
		}

		private long LineCount
		{
			get
			{
				if (byteProvider == null)
					return 0;
				// The position after the last byte gets a line too, so the caret can append.
				return byteProvider.Length / HorizontalByteCount + 1;
			}
		}

		private void UpdateScrollBar()
		{
			if (vScrollBar == null)
				return;
			int visible = Math.Max(1, VerticalByteCount);
			long maxTop = Math.Max(0, LineCount - visible);
			if (topLine > maxTop)
				topLine = maxTop;
			vScrollBar.Minimum = 0;
			vScrollBar.LargeChange = visible;
			vScrollBar.SmallChange = 1;
			vScrollBar.Maximum = (int)Math.Max(0, LineCount - 1);
			vScrollBar.Value = (int)Math.Min(topLine, vScrollBar.Maximum);
		}

		private void ScrollToCaret()
		{
			long line = caret / HorizontalByteCount;
			int visible = Math.Max(1, VerticalByteCount);
			if (line < topLine)
				topLine = line;
			else if (line >= topLine + visible)
				topLine = line - visible + 1;
			UpdateScrollBar();
		}

		private long ByteAtPoint(Point p)
		{
			int bpl = HorizontalByteCount;
			long line = topLine + Math.Max(0, p.Y) / LineHeight;
			int col = Math.Min(bpl - 1, Math.Max(0, p.X) / (3 * CharWidth));
			long index = line * bpl + col;
			long length = byteProvider == null ? 0 : byteProvider.Length;
			return Math.Min(index, length);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Enabled ? BackColor : backColorDisabled);
			if (byteProvider == null)
				return;

			int bpl = HorizontalByteCount;
			int cw = CharWidth;
			int lh = LineHeight;
			long length = byteProvider.Length;
			bool showSelection = Focused || shadowSelectionVisible;
			Color selBack = Focused ? selectionBackColor : shadowSelectionColor;

			using (Brush fore = new SolidBrush(ForeColor))
			using (Brush selFore = new SolidBrush(Focused ? selectionForeColor : ForeColor))
			using (Brush selBrush = new SolidBrush(selBack))
			{
				for (int line = 0; line <= VerticalByteCount; line++)
				{
					for (int col = 0; col < bpl; col++)
					{
						long index = (topLine + line) * bpl + col;
						if (index >= length)
							break;
						int x = col * 3 * cw;
						int y = line * lh;
						bool selected = showSelection && selectionLength > 0
							&& index >= selectionStart && index < selectionStart + selectionLength;
						if (selected)
						{
							// The gap after a selected byte is filled when the next one is selected too.
							bool nextSelected = index + 1 < selectionStart + selectionLength && col + 1 < bpl;
							g.FillRectangle(selBrush, x, y, (nextSelected ? 3 : 2) * cw, lh);
						}
						g.DrawString(byteProvider.ReadByte(index).ToString("X2"), Font,
							selected ? selFore : fore, x, y, StringFormat.GenericTypographic);
					}
				}

				if (Focused && !readOnly)
				{
					long caretLine = caret / bpl - topLine;
					if (caretLine >= 0 && caretLine <= VerticalByteCount)
					{
						int x = (int)(caret % bpl) * 3 * cw + caretNibble * cw;
						int y = (int)caretLine * lh;
						using (Pen pen = new Pen(ForeColor, 2))
							g.DrawLine(pen, x, y, x, y + lh - 1);
					}
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBar();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateScrollBar();
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		private void ByteProvider_Changed(object sender, EventArgs e)
		{
			long length = byteProvider.Length;
			if (caret > length)
				caret = length;
			if (selectionStart + selectionLength > length)
			{
				selectionStart = Math.Min(selectionStart, length);
				selectionLength = length - selectionStart;
			}
			UpdateScrollBar();
			Invalidate();
		}
		#endregion

		#region Mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!GetStyle(ControlStyles.Selectable))
				return;
			Focus();
			if (byteProvider == null || e.Button != MouseButtons.Left)
				return;
			dragAnchor = ByteAtPoint(e.Location);
			caret = dragAnchor;
			caretNibble = 0;
			selectionStart = caret;
			selectionLength = 0;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragAnchor < 0 || byteProvider == null)
				return;
			long at = ByteAtPoint(e.Location);
			long start = Math.Min(at, dragAnchor);
			long end = Math.Min(Math.Max(at, dragAnchor) + 1, byteProvider.Length);
			selectionStart = start;
			selectionLength = Math.Max(0, end - start);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragAnchor = -1;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int visible = Math.Max(1, VerticalByteCount);
			long maxTop = Math.Max(0, LineCount - visible);
			topLine = Math.Max(0, Math.Min(maxTop, topLine - Math.Sign(e.Delta) * 3));
			UpdateScrollBar();
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (byteProvider == null || e.Handled)
				return;
			long length = byteProvider.Length;
			int bpl = HorizontalByteCount;
			switch (e.KeyCode)
			{
				case Keys.Left:
					MoveCaret(caretNibble == 1 ? caret : caret - 1);
					break;
				case Keys.Right:
					MoveCaret(caret + 1);
					break;
				case Keys.Up:
					MoveCaret(caret - bpl);
					break;
				case Keys.Down:
					MoveCaret(caret + bpl);
					break;
				case Keys.Home:
					MoveCaret(e.Control ? 0 : caret - caret % bpl);
					break;
				case Keys.End:
					MoveCaret(e.Control ? length : Math.Min(length, caret - caret % bpl + bpl - 1));
					break;
				case Keys.Delete:
					if (readOnly || !byteProvider.SupportsDeleteBytes())
						return;
					if (selectionLength > 0)
						DeleteSelection();
					else if (caret < length)
						byteProvider.DeleteBytes(caret, 1);
					break;
				case Keys.Back:
					if (readOnly || !byteProvider.SupportsDeleteBytes())
						return;
					if (selectionLength > 0)
						DeleteSelection();
					else if (caret > 0)
					{
						long at = caret - 1;
						byteProvider.DeleteBytes(at, 1);
						caret = Math.Min(at, byteProvider.Length);
						caretNibble = 0;
					}
					break;
				default:
					return;
			}
			e.Handled = true;
			ScrollToCaret();
			Invalidate();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (byteProvider == null || readOnly || e.Handled)
				return;
			int digit = Uri.IsHexDigit(e.KeyChar) ? Uri.FromHex(e.KeyChar) : -1;
			if (digit < 0)
				return;
			e.Handled = true;

			if (selectionLength > 0)
			{
				caret = selectionStart;
				caretNibble = 0;
				selectionLength = 0;
			}
			if (caret < byteProvider.Length)
			{
				if (!byteProvider.SupportsWriteByte())
					return;
				byte old = byteProvider.ReadByte(caret);
				byte value = caretNibble == 0
					? (byte)((digit << 4) | (old & 0x0F))
					: (byte)((old & 0xF0) | digit);
				long at = caret;
				int nibble = caretNibble;
				byteProvider.WriteByte(at, value);
				caret = nibble == 0 ? at : at + 1;
				caretNibble = nibble == 0 ? 1 : 0;
			}
			else
			{
				if (!byteProvider.SupportsInsertBytes())
					return;
				long at = caret;
				byteProvider.InsertBytes(at, new byte[] { (byte)(digit << 4) });
				if (byteProvider.Length > at)
				{
					caret = at;
					caretNibble = 1;
				}
			}
			selectionStart = caret;
			ScrollToCaret();
			Invalidate();
		}

		private void MoveCaret(long position)
		{
			long length = byteProvider.Length;
			caret = Math.Max(0, Math.Min(length, position));
			caretNibble = 0;
			selectionStart = caret;
			selectionLength = 0;
		}

		private void DeleteSelection()
		{
			long start = selectionStart;
			byteProvider.DeleteBytes(start, selectionLength);
			caret = Math.Min(start, byteProvider.Length);
			caretNibble = 0;
			selectionStart = caret;
			selectionLength = 0;
		}
		#endregion
	}

	/// <summary>
	/// A display-only hex box (used for column labels): always read-only, takes no focus and
	/// shows no caret.
	/// </summary>
	public class StaticHexBox : HexBox
	{
		public StaticHexBox()
		{
			ReadOnly = true;
			TabStop = false;
			SetStyle(ControlStyles.Selectable, false);
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;

namespace PcHostGui.Panels.ONU_Panels.Graphical
{
	/// <summary>
	/// Draws an ONU header layer as rows of 32 bits (one row per DWord) with the layer's fields,
	/// and highlights the selected bit range (DWord, bit offset counted from the row's most
	/// significant bit, width). The range is edited with the spinners below the drawing; only
	/// those edits raise ValueChanged. SelectedLayer -1 shows nothing; OverrideString, when set,
	/// is shown instead of the drawing.
	/// </summary>
	public class OnuFieldsControl : UserControl
	{
		private const int BitsPerRow = 32;
		private const int RowHeight = 22;
		private const int MaxRows = 16;

		private readonly Panel drawing = new Panel();
		private readonly NumericUpDown spinDWord = new NumericUpDown();
		private readonly NumericUpDown spinOffset = new NumericUpDown();
		private readonly NumericUpDown spinWidth = new NumericUpDown();
		private int selectedLayer = -1;
		private bool readOnly;
		private bool updating;
		private string overrideString;

		public event EventHandler ValueChanged;

		public OnuFieldsControl()
		{
			var spinners = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28, WrapContents = false };
			spinDWord.Maximum = 255;
			spinOffset.Maximum = BitsPerRow;
			spinWidth.Maximum = BitsPerRow;
			foreach (NumericUpDown spin in new[] { spinDWord, spinOffset, spinWidth })
			{
				spin.Width = 50;
				spin.ValueChanged += Spin_ValueChanged;
			}
			spinners.Controls.Add(new Label { Text = "DWord:", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
			spinners.Controls.Add(spinDWord);
			spinners.Controls.Add(new Label { Text = "Bit Offset:", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
			spinners.Controls.Add(spinOffset);
			spinners.Controls.Add(new Label { Text = "Bit Width:", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
			spinners.Controls.Add(spinWidth);

			drawing.Dock = DockStyle.Fill;
			drawing.BackColor = SystemColors.Window;
			drawing.AutoScroll = true;
			drawing.Paint += Drawing_Paint;
			drawing.Resize += (s, e) => drawing.Invalidate();

			Controls.Add(drawing);
			Controls.Add(spinners);
			UpdateEnabled();
		}

		[DefaultValue(-1)]
		public int SelectedLayer
		{
			get { return selectedLayer; }
			set
			{
				selectedLayer = value;
				UpdateEnabled();
				drawing.Invalidate();
			}
		}

		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				UpdateEnabled();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DWord
		{
			get { return (int)spinDWord.Value; }
			set { SetSpinner(spinDWord, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int BitOffset
		{
			get { return (int)spinOffset.Value; }
			set { SetSpinner(spinOffset, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int BitWidth
		{
			get { return (int)spinWidth.Value; }
			set { SetSpinner(spinWidth, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string OverrideString
		{
			get { return overrideString; }
			set
			{
				overrideString = value;
				drawing.Invalidate();
			}
		}

		public override void Refresh()
		{
			drawing.Invalidate();
			base.Refresh();
		}

		private void SetSpinner(NumericUpDown spin, int value)
		{
			updating = true;
			spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value));
			updating = false;
			drawing.Invalidate();
		}

		private void UpdateEnabled()
		{
			bool editable = !readOnly && selectedLayer >= 0;
			spinDWord.Enabled = editable;
			spinOffset.Enabled = editable;
			spinWidth.Enabled = editable;
		}

		private void Spin_ValueChanged(object sender, EventArgs e)
		{
			drawing.Invalidate();
			if (!updating && ValueChanged != null)
				ValueChanged(this, e);
		}

		private void Drawing_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Font font = Font;

			if (overrideString != null)
			{
				g.DrawString(overrideString, font, SystemBrushes.GrayText, new RectangleF(4, 4, drawing.Width - 8, drawing.Height - 8));
				return;
			}
			if (selectedLayer < 0)
				return;

			Layer layer = null;
			try
			{
				layer = Layer.OnuLayers.GetLayerForNumber(selectedLayer);
			}
			catch (Exception)
			{
			}

			float bitWidth = Math.Max(4f, (drawing.ClientSize.Width - 8) / (float)BitsPerRow);
			int top = 18;
			g.DrawString(layer != null ? layer.Name : "Layer " + selectedLayer, font, SystemBrushes.WindowText, 4, 2);

			// Selected range, possibly running over several rows.
			int start = DWord * BitsPerRow + BitOffset;
			for (int bit = start; bit < start + BitWidth && bit / BitsPerRow < MaxRows; bit++)
			{
				int row = bit / BitsPerRow, col = bit % BitsPerRow;
				g.FillRectangle(Brushes.LightSkyBlue, 4 + col * bitWidth, top + row * RowHeight, bitWidth, RowHeight);
			}

			// The layer's fields, laid out one after the other from bit 0.
			int pos = 0;
			if (layer != null)
			{
				foreach (Layer.Field field in layer)
				{
					int remaining = field.Width;
					int fieldStart = pos;
					while (remaining > 0 && pos / BitsPerRow < MaxRows)
					{
						int row = pos / BitsPerRow, col = pos % BitsPerRow;
						int take = Math.Min(remaining, BitsPerRow - col);
						var rect = new RectangleF(4 + col * bitWidth, top + row * RowHeight, take * bitWidth, RowHeight);
						g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
						if (pos == fieldStart)
							g.DrawString(field.DisplayName, font, SystemBrushes.WindowText, rect);
						pos += take;
						remaining -= take;
					}
				}
			}
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PcHostGui.Panels.OLT_Panels
{
	/// <summary>
	/// Draws the optical monitoring sample window (start strobe S0 to end strobe S1) on a scale
	/// from 0 to Maximum. Either strobe can be dragged with the mouse; a drag raises ValueChanged.
	/// Setting S0, S1 or Maximum only redraws.
	/// </summary>
	public class OltOpticalMonitoringIntervalControl : Control
	{
		private const int Margin_ = 8;
		private int s0;
		private int s1;
		private int maximum = 1000;
		private int dragging = -1;

		public event EventHandler ValueChanged;

		public OltOpticalMonitoringIntervalControl()
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.Window;
			Size = new Size(300, 40);
		}

		[DefaultValue(0)]
		public int S0
		{
			get { return s0; }
			set { s0 = value; Invalidate(); }
		}

		[DefaultValue(0)]
		public int S1
		{
			get { return s1; }
			set { s1 = value; Invalidate(); }
		}

		[DefaultValue(1000)]
		public int Maximum
		{
			get { return maximum; }
			set { maximum = Math.Max(1, value); Invalidate(); }
		}

		[DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle { get; set; }

		private float ToX(int value)
		{
			float width = Math.Max(1, ClientSize.Width - 2 * Margin_);
			return Margin_ + width * Math.Min(value, maximum) / maximum;
		}

		private int FromX(int x)
		{
			float width = Math.Max(1, ClientSize.Width - 2 * Margin_);
			int value = (int)Math.Round((x - Margin_) * maximum / width);
			return Math.Max(0, Math.Min(maximum, value));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int mid = ClientSize.Height / 2;
			g.DrawLine(Pens.Gray, Margin_, mid, ClientSize.Width - Margin_, mid);
			float x0 = ToX(s0), x1 = ToX(s1);
			g.FillRectangle(Brushes.LightGreen, Math.Min(x0, x1), mid - 6, Math.Abs(x1 - x0), 12);
			g.DrawLine(Pens.DarkGreen, x0, 2, x0, ClientSize.Height - 2);
			g.DrawLine(Pens.DarkRed, x1, 2, x1, ClientSize.Height - 2);
			g.DrawString("0", Font, SystemBrushes.GrayText, 0, ClientSize.Height - Font.Height);
			string max = maximum.ToString();
			g.DrawString(max, Font, SystemBrushes.GrayText, ClientSize.Width - g.MeasureString(max, Font).Width, ClientSize.Height - Font.Height);
			if (BorderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			// The nearer strobe is taken.
			dragging = Math.Abs(e.X - ToX(s0)) <= Math.Abs(e.X - ToX(s1)) ? 0 : 1;
			MoveStrobe(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging >= 0)
				MoveStrobe(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = -1;
		}

		private void MoveStrobe(int x)
		{
			int value = FromX(x);
			if (dragging == 0)
				s0 = Math.Min(value, s1);
			else
				s1 = Math.Max(value, s0);
			Invalidate();
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}

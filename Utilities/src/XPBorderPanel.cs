using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Utilities
{
	/// <summary>
	/// Provides a replacement of the .NET Panel class. The only difference is that it paints its own
	/// text box style border; the BorderStyle property is fixed to None.
	/// </summary>
	public class XPBorderPanel : Panel
	{
		/// <summary>
		/// Declared for the non-client paint message but not handled in the code here.
		/// </summary>
		private const int WM_NCPAINT = 0x0085;


		[DllImport("user32.dll")]
		static extern IntPtr GetDCEx(IntPtr hwnd, IntPtr hrgnclip, uint fdwOptions);

		[DllImport("user32.dll")]
		static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			// Ignores assignments so the designer and callers cannot bring back a native border
			// over the painted one.
			set { }
		}

		public XPBorderPanel()
			: base()
		{
			// Reset the border style: https://stackoverflow.com/a/33959729/158111
			base.BorderStyle = BorderStyle.None;

			// UserPaint lets OnPaint draw the border; double buffering and ResizeRedraw avoid
			// flicker and stale edges on resize.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Draws over the whole client area, so child controls must leave a margin for the
			// border to show.
			TextBoxRenderer.DrawTextBox(e.Graphics, new Rectangle(0, 0, Convert.ToInt32(Width),
				Convert.ToInt32(Height)), TextBoxState.Normal);
			base.OnPaint(e);
		}
	}
}

// Stand-in for the outside PopupControl library (not served by NuGet). Written from the
// project's callers: a Popup hosts one control in a ToolStripDropDown, a ModalPopup does the
// same and waits in Show until it is closed, and ComboBox is a plain combo box.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PopupControl
{
	/// <summary>
	/// A drop-down window that shows one control. Show(Point) opens it at a screen point
	/// (inherited from ToolStripDropDown), Close() closes it; a click outside closes it too.
	/// </summary>
	public class Popup : ToolStripDropDown
	{
		private readonly ToolStripControlHost host;

		public Popup(Control content)
		{
			if (content == null)
				throw new ArgumentNullException("content");
			Content = content;

			AutoSize = false;
			Padding = System.Windows.Forms.Padding.Empty;
			Margin = System.Windows.Forms.Padding.Empty;
			DropShadowEnabled = false;

			host = new ToolStripControlHost(content);
			host.AutoSize = false;
			host.Margin = System.Windows.Forms.Padding.Empty;
			host.Padding = System.Windows.Forms.Padding.Empty;
			host.Size = content.Size;
			Items.Add(host);
			Size = content.Size;

			// The popup follows the size its content asks for.
			content.SizeChanged += (s, e) =>
			{
				host.Size = content.Size;
				Size = content.Size;
			};
		}

		/// <summary>The hosted control.</summary>
		private Control Content { get; set; }

		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);
			// The content (or its first focusable child) takes the keyboard, so e.g. a text box can
			// be typed in at once.
			if (Content.CanSelect)
				Content.Focus();
			else
				Content.SelectNextControl(null, true, true, true, false);
		}
	}

	/// <summary>
	/// A popup whose Show returns only after the popup has closed (by Close() from the content's
	/// own buttons, or by a click outside, which counts as a cancel).
	/// </summary>
	public class ModalPopup : Popup
	{
		public ModalPopup(Control content)
			: base(content)
		{
		}

		/// <summary>
		/// Opens the popup beside a screen point: the alignment names the side of the point the
		/// popup lies on (BottomRight: below and to the right of it).
		/// </summary>
		public void Show(Point screenPoint, ContentAlignment alignment)
		{
			ShowModal(Place(new Rectangle(screenPoint, Size.Empty), alignment));
		}

		/// <summary>
		/// Opens the popup beside a control: Top/Bottom put it above/below the control, Middle
		/// centres it vertically on it; Left ends it at the control's right edge going left,
		/// Right starts it at the control's left edge going right, Center centres it.
		/// </summary>
		public void Show(Control control, ContentAlignment alignment)
		{
			Rectangle bounds = control.Parent != null
				? control.Parent.RectangleToScreen(control.Bounds)
				: control.RectangleToScreen(control.ClientRectangle);
			ShowModal(Place(bounds, alignment));
		}

		private Point Place(Rectangle reference, ContentAlignment alignment)
		{
			int x, y;
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					x = reference.Right - Width;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					x = reference.Left + (reference.Width - Width) / 2;
					break;
				default:
					x = reference.Left;
					break;
			}
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					y = reference.Top - Height;
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					y = reference.Top + (reference.Height - Height) / 2;
					break;
				default:
					y = reference.Bottom;
					break;
			}
			return new Point(x, y);
		}

		private void ShowModal(Point screenLocation)
		{
			bool closed = false;
			ToolStripDropDownClosedEventHandler onClosed = (s, e) => closed = true;
			Closed += onClosed;
			try
			{
				Show(screenLocation);
				// Messages keep flowing (the content stays usable) until the popup closes.
				while (!closed && !IsDisposed && Visible)
				{
					Application.DoEvents();
					if (!closed)
						Thread.Sleep(10);
				}
			}
			finally
			{
				Closed -= onClosed;
			}
		}
	}

	/// <summary>
	/// The library's combo box. The callers use it as a standard combo box (items, drop-down
	/// style, text, selection events), which is what it is here.
	/// </summary>
	public class ComboBox : System.Windows.Forms.ComboBox
	{
	}
}

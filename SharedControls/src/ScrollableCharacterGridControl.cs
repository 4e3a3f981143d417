/*
 * Wraps a character grid with horizontal and vertical scroll bars and keeps the grid's TopRow and
 * LeftColumn in step with the bar positions. When the grid's data changes, the view scrolls to the
 * cursor and the bar ranges are recomputed. A size change recomputes the ranges, and moving a bar
 * sets the grid's scroll origin. A flag keeps the bar handlers from writing back into the grid
 * while ranges are rewritten. The control's bounds are trimmed to whole cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharedControls
{
	public partial class ScrollableCharacterGridControl : UserControl
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CharacterGridControl CharacterGrid { get { return charGrid; } }

		public ScrollableCharacterGridControl()
		{
			InitializeComponent();
			// The bottom padding ends the vertical bar where the horizontal bar begins, so the two
			// do not overlap in the corner.
			pnlVScroll.Padding = new Padding { Bottom = hScroll.Height };
			UpdateScrollBarsByControl();
		}

		public void ClearAll()
		{
			charGrid.ClearAll();
		}

		#region Scroll To Cursor

		/// <summary>
		/// Moves the view only as far as needed to show the cursor cell. Example: 20 visible
		/// columns, LeftColumn 0, cursor X 25; 0+19 &lt; 25, so LeftColumn becomes 25-20+1 = 6,
		/// showing columns 6 to 25.
		/// </summary>
		public void ScrollToCursor()
		{
			Size size = charGrid.ControlSizeInCells;

			if (charGrid.LeftColumn > charGrid.CursorLocation.X)
				charGrid.LeftColumn = charGrid.CursorLocation.X;

			if (charGrid.LeftColumn + size.Width - 1 < charGrid.CursorLocation.X)
				charGrid.LeftColumn = charGrid.CursorLocation.X - size.Width + 1;

			if (charGrid.TopRow > charGrid.CursorLocation.Y)
				charGrid.TopRow = charGrid.CursorLocation.Y;

			if (charGrid.TopRow + size.Height - 1 < charGrid.CursorLocation.Y)
				charGrid.TopRow = charGrid.CursorLocation.Y - size.Height + 1;

		}

		#endregion

		#region UI Stuff

		protected override void SetBoundsCore(int x, int y, int width, int height,
			BoundsSpecified specified)
		{
			Size newSize = RoundToCellSize(new Size(width, height));
			base.SetBoundsCore(x, y, newSize.Width, newSize.Height, specified);
		}

		private Size RoundToCellSize(Size size)
		{
			// Rounds down only. Example with a cell width of 8: width 310 minus a 17-pixel bar is
			// 293, and 293 % 8 = 5, so the width becomes 305 and leaves 36 whole cells beside the
			// bar.
			int extraWidth = (size.Width - vScroll.Width) % charGrid.CellSize.Width;
			int extraHeight = (size.Height - hScroll.Height) % charGrid.CellSize.Height;

			return new Size(size.Width - extraWidth, size.Height - extraHeight);
		}

		private void RescrollGridIfNecessary()
		{
			Size size = charGrid.ControlSizeInCells;

			int cellsAvailTop = charGrid.TotalHeightInCells - charGrid.TopRow;
			int cellsAvailRight = charGrid.TotalWidthInCells - charGrid.LeftColumn;

			// Stops the view running past the last row. Example: 50 rows, TopRow 45, 10 visible
			// leaves 5 available, so TopRow becomes 40; it is clamped at 0 when everything fits.
			if (cellsAvailTop < size.Height)
			{
				int newTop = charGrid.TopRow - (size.Height - cellsAvailTop);
				if (newTop < 0)
					newTop = 0;
				charGrid.TopRow = newTop;
			}
			if (cellsAvailRight < size.Width)
			{
				int newLeft = charGrid.LeftColumn - (size.Width - cellsAvailRight);
				if (newLeft < 0)
					newLeft = 0;
				charGrid.LeftColumn = newLeft;
			}

		}

		bool blockScrollUpdates = false;
		/// <summary>
		/// blockScrollUpdates stays true for the whole rewrite, because setting Value and Maximum
		/// raises ValueChanged.
		/// </summary>
		private void UpdateScrollBarsByControl()
		{
			blockScrollUpdates = true;

			RescrollGridIfNecessary();

			int totalWidth = charGrid.TotalWidthInCells;
			int totalHeight = charGrid.TotalHeightInCells;

			int hNeededScroll = totalWidth - charGrid.ControlSizeInCells.Width;
			int vNeededScroll = totalHeight - charGrid.ControlSizeInCells.Height;

			if (hNeededScroll <= 0)
			{
				// Value is reset before Maximum is lowered, so Value never falls outside the
				// range, which would throw.
				hScroll.Value = 0;
				hScroll.Maximum = 0;
				hScroll.Enabled = false;
			}
			else
			{
				hScroll.Enabled = true;
				// A scroll bar reaches at most Maximum - LargeChange + 1. Example: 30 columns
				// total with 20 visible gives 10 to scroll, Maximum 14, and a top value of 14-5+1
				// = 10, the last LeftColumn that still fills the view.
				hScroll.Maximum = hNeededScroll + HLargeChange - 1;
				hScroll.Value = charGrid.LeftColumn;
			}

			if (vNeededScroll <= 0)
			{
				vScroll.Value = 0;
				vScroll.Maximum = 0;
				vScroll.Enabled = false;
			}
			else
			{
				vScroll.Enabled = true;
				vScroll.Maximum = vNeededScroll + VLargeChange - 1;
				vScroll.Value = charGrid.TopRow;
			}

			// The page step matches the constant used in the Maximum calculations above.
			hScroll.LargeChange = HLargeChange;
			vScroll.LargeChange = VLargeChange;

			blockScrollUpdates = false;
		}

		#endregion

		private void charGrid_DataChanged(object sender, EventArgs e)
		{
			// Scrolls first so the bars are computed from the final TopRow and LeftColumn.
			ScrollToCursor();
			UpdateScrollBarsByControl();
		}

		private void ScrollableCharacterGridControl_SizeChanged(object sender, EventArgs e)
		{
			UpdateScrollBarsByControl();
		}

		private void hScroll_ValueChanged(object sender, EventArgs e)
		{
			// Skips values written by UpdateScrollBarsByControl, which already match the grid.
			if (blockScrollUpdates)
				return;
			charGrid.LeftColumn = hScroll.Value;
		}

		private void vScroll_ValueChanged(object sender, EventArgs e)
		{
			if (blockScrollUpdates)
				return;
			charGrid.TopRow = vScroll.Value;
		}

	}
}

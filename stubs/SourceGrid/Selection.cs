// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: the selected cells of a grid, its focused (active) position, the colours
// they are painted with and the event raised when the selected cells change.
using System;
using System.Drawing;
using DevAge.Drawing;

namespace SourceGrid.Selection
{
	/// <summary>
	/// The selected cells. In Row mode every range widens to whole rows, in Column mode to whole
	/// columns. SelectionChanged is raised only when cells were really added or removed.
	/// </summary>
	public class SelectionBase
	{
		private readonly GridVirtual grid;
		private RangeRegion region = new RangeRegion();
		private Position activePosition = Position.Empty;
		private Color backColor = Color.FromArgb(70, SystemColors.Highlight);
		private Color focusBackColor = Color.FromArgb(110, SystemColors.Highlight);
		private RectangleBorder border = new RectangleBorder(new BorderLine(SystemColors.Highlight, 1));
		private FocusStyle focusStyle = FocusStyle.Default;

		internal SelectionBase(GridVirtual grid)
		{
			this.grid = grid;
			EnableMultiSelection = true;
		}

		public event RangeRegionChangedEventHandler SelectionChanged;

		internal GridSelectionMode SelectionMode { get; set; }

		/// <summary>Painted over selected cells (keep it partly transparent so they show through).</summary>
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; grid.Invalidate(); }
		}

		/// <summary>Painted over the focused cell (row, column) unless FocusStyle is None.</summary>
		public Color FocusBackColor
		{
			get { return focusBackColor; }
			set { focusBackColor = value; grid.Invalidate(); }
		}

		public FocusStyle FocusStyle
		{
			get { return focusStyle; }
			set { focusStyle = value; grid.Invalidate(); }
		}

		/// <summary>Drawn around each selected range.</summary>
		public RectangleBorder Border
		{
			get { return border; }
			set { border = value; grid.Invalidate(); }
		}

		/// <summary>Whether Ctrl/Shift clicks and drags select more than one cell (row, column).</summary>
		public bool EnableMultiSelection { get; set; }

		/// <summary>The focused position (Position.Empty when none).</summary>
		public Position ActivePosition
		{
			get { return activePosition; }
		}

		/// <summary>Unselects everything; maintainFocus false also drops the focused position.</summary>
		public void ResetSelection(bool maintainFocus)
		{
			RangeRegion removed = region;
			region = new RangeRegion();
			if (!maintainFocus)
				activePosition = Position.Empty;
			grid.Invalidate();
			if (!removed.IsEmpty)
				OnSelectionChanged(new RangeRegionChangedEventArgs(null, removed));
		}

		public void SelectCell(Position position, bool select)
		{
			SelectRange(new Range(position, position), select);
		}

		public void SelectRow(int row, bool select)
		{
			SelectRange(new Range(row, 0, row, Math.Max(0, grid.Columns.Count - 1)), select);
		}

		public void SelectRange(Range range, bool select)
		{
			range = Widen(range);
			if (select)
			{
				range = range.Intersect(grid.CompleteRange);
				RangeRegion added = region.Missing(range);
				if (added.IsEmpty)
					return;
				region.Add(range);
				grid.Invalidate();
				OnSelectionChanged(new RangeRegionChangedEventArgs(added, null));
			}
			else
			{
				RangeRegion removed = region.IntersectWith(range);
				if (removed.IsEmpty)
					return;
				region.Remove(range);
				grid.Invalidate();
				OnSelectionChanged(new RangeRegionChangedEventArgs(null, removed));
			}
		}

		/// <summary>True when any cell of the row is selected.</summary>
		public bool IsSelectedRow(int row)
		{
			foreach (Range r in region)
				if (row >= r.Start.Row && row <= r.End.Row)
					return true;
			return false;
		}

		/// <summary>True when every cell of the range is selected.</summary>
		public bool IsSelectedRange(Range range)
		{
			return region.ContainsRange(range);
		}

		internal bool IsSelectedCell(Position position)
		{
			return region.Contains(position);
		}

		/// <summary>Moves the focus to the row (keeping the focused column); the selection stays as it is.</summary>
		public void FocusRow(int row)
		{
			Focus(new Position(row, Math.Max(0, activePosition.Column)));
		}

		/// <summary>A copy of the selected ranges.</summary>
		public RangeRegion GetSelectionRegion()
		{
			return region.Clone();
		}

		internal void Focus(Position position)
		{
			activePosition = position;
			grid.Invalidate();
		}

		/// <summary>Whether the position is painted as focused (the whole row or column in those modes).</summary>
		internal bool IsFocused(Position position)
		{
			if (focusStyle == FocusStyle.None || activePosition.IsEmpty)
				return false;
			switch (SelectionMode)
			{
				case GridSelectionMode.Row: return position.Row == activePosition.Row;
				case GridSelectionMode.Column: return position.Column == activePosition.Column;
				default: return position == activePosition;
			}
		}

		private Range Widen(Range range)
		{
			switch (SelectionMode)
			{
				case GridSelectionMode.Row:
					return new Range(range.Start.Row, 0, range.End.Row, Math.Max(0, grid.Columns.Count - 1));
				case GridSelectionMode.Column:
					return new Range(0, range.Start.Column, Math.Max(0, grid.Rows.Count - 1), range.End.Column);
				default:
					return range;
			}
		}

		private void OnSelectionChanged(RangeRegionChangedEventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}
	}
}

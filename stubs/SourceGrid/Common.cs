// Stand-in for the outside SourceGrid 4 library (not served by NuGet). Written from the
// project's callers: positions, ranges, regions of ranges, the selection-changed event and the
// context (grid, position, cell) that models, views and controllers are called with.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SourceGrid
{
	/// <summary>How a column or row may be sized by AutoSizeCells and StretchToFit.</summary>
	[Flags]
	public enum AutoSizeMode
	{
		None = 0,
		/// <summary>Measured to its content by AutoSizeCells.</summary>
		EnableAutoSize = 1,
		/// <summary>Widened by StretchToFit to fill the free width.</summary>
		EnableStretch = 2,
		Default = EnableAutoSize | EnableStretch,
	}

	/// <summary>What one click selects: the cell, its whole row or its whole column.</summary>
	public enum GridSelectionMode
	{
		Cell,
		Row,
		Column,
	}

	/// <summary>Whether the focused cell (row, column) is painted with Selection.FocusBackColor.</summary>
	public enum FocusStyle
	{
		None,
		Default,
	}

	/// <summary>A cell position. Empty (-1, -1) stands for no position.</summary>
	public struct Position : IEquatable<Position>
	{
		public static readonly Position Empty = new Position(-1, -1);

		private readonly int row;
		private readonly int column;

		public Position(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		public int Row { get { return row; } }
		public int Column { get { return column; } }

		internal bool IsEmpty
		{
			get { return row < 0 || column < 0; }
		}

		public bool Equals(Position other)
		{
			return row == other.row && column == other.column;
		}

		public override bool Equals(object obj)
		{
			return obj is Position && Equals((Position)obj);
		}

		public override int GetHashCode()
		{
			return row * 397 ^ column;
		}

		public static bool operator ==(Position a, Position b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(Position a, Position b)
		{
			return !a.Equals(b);
		}

		public override string ToString()
		{
			return string.Format("({0}, {1})", row, column);
		}
	}

	/// <summary>
	/// The cells from Start to End, both included. A range whose end lies before its start is
	/// empty and holds no cell.
	/// </summary>
	public struct Range : IEquatable<Range>
	{
		private readonly Position start;
		private readonly Position end;

		public Range(int startRow, int startCol, int endRow, int endCol)
		{
			start = new Position(startRow, startCol);
			end = new Position(endRow, endCol);
		}

		internal Range(Position start, Position end)
		{
			this.start = start;
			this.end = end;
		}

		public Position Start { get { return start; } }
		public Position End { get { return end; } }

		internal bool IsEmpty
		{
			get { return end.Row < start.Row || end.Column < start.Column; }
		}

		internal bool IsSingleCell
		{
			get { return start == end; }
		}

		public bool Contains(Position position)
		{
			return position.Row >= start.Row && position.Row <= end.Row
				&& position.Column >= start.Column && position.Column <= end.Column;
		}

		internal Range Intersect(Range other)
		{
			return new Range(Math.Max(start.Row, other.start.Row), Math.Max(start.Column, other.start.Column),
				Math.Min(end.Row, other.end.Row), Math.Min(end.Column, other.end.Column));
		}

		/// <summary>This range without the cells of other, as up to four non-overlapping ranges.</summary>
		internal IEnumerable<Range> Subtract(Range other)
		{
			Range cut = Intersect(other);
			if (IsEmpty)
				yield break;
			if (cut.IsEmpty)
			{
				yield return this;
				yield break;
			}
			// Rows above and below the cut, full width; then the parts left and right of it.
			if (cut.start.Row > start.Row)
				yield return new Range(start.Row, start.Column, cut.start.Row - 1, end.Column);
			if (cut.end.Row < end.Row)
				yield return new Range(cut.end.Row + 1, start.Column, end.Row, end.Column);
			if (cut.start.Column > start.Column)
				yield return new Range(cut.start.Row, start.Column, cut.end.Row, cut.start.Column - 1);
			if (cut.end.Column < end.Column)
				yield return new Range(cut.start.Row, cut.end.Column + 1, cut.end.Row, end.Column);
		}

		public bool Equals(Range other)
		{
			return start == other.start && end == other.end;
		}

		public override bool Equals(object obj)
		{
			return obj is Range && Equals((Range)obj);
		}

		public override int GetHashCode()
		{
			return start.GetHashCode() * 31 ^ end.GetHashCode();
		}

		public override string ToString()
		{
			return start + "-" + end;
		}
	}

	/// <summary>A set of cells, held as non-overlapping ranges.</summary>
	public class RangeRegion : IEnumerable<Range>
	{
		private readonly List<Range> ranges = new List<Range>();

		public RangeRegion()
		{
		}

		internal RangeRegion(Range range)
		{
			Add(range);
		}

		internal bool IsEmpty
		{
			get { return ranges.Count == 0; }
		}

		/// <summary>Adds the cells of the range (cells already in the region stay once).</summary>
		public void Add(Range range)
		{
			if (range.IsEmpty)
				return;
			Remove(range);
			ranges.Add(range);
		}

		internal void Remove(Range range)
		{
			if (range.IsEmpty)
				return;
			var kept = new List<Range>();
			foreach (Range r in ranges)
				kept.AddRange(r.Subtract(range));
			ranges.Clear();
			ranges.AddRange(kept);
		}

		internal bool Contains(Position position)
		{
			foreach (Range r in ranges)
				if (r.Contains(position))
					return true;
			return false;
		}

		/// <summary>True when every cell of the range is in the region.</summary>
		internal bool ContainsRange(Range range)
		{
			var rest = new List<Range> { range };
			foreach (Range r in ranges)
			{
				var next = new List<Range>();
				foreach (Range part in rest)
					next.AddRange(part.Subtract(r));
				rest = next;
				if (rest.Count == 0)
					return true;
			}
			return range.IsEmpty || rest.Count == 0;
		}

		/// <summary>The cells of the range that are in the region.</summary>
		internal RangeRegion IntersectWith(Range range)
		{
			var result = new RangeRegion();
			foreach (Range r in ranges)
			{
				Range cut = r.Intersect(range);
				if (!cut.IsEmpty)
					result.ranges.Add(cut);
			}
			return result;
		}

		/// <summary>The cells of the range that are not in the region.</summary>
		internal RangeRegion Missing(Range range)
		{
			var result = new RangeRegion(range);
			foreach (Range r in ranges)
				result.Remove(r);
			return result;
		}

		internal RangeRegion Clone()
		{
			var copy = new RangeRegion();
			copy.ranges.AddRange(ranges);
			return copy;
		}

		/// <summary>The rows that hold at least one cell of the region, in ascending order.</summary>
		public int[] GetRowsIndex()
		{
			var rows = new SortedSet<int>();
			foreach (Range r in ranges)
				for (int row = r.Start.Row; row <= r.End.Row; row++)
					rows.Add(row);
			return new List<int>(rows).ToArray();
		}

		public IEnumerator<Range> GetEnumerator()
		{
			return ranges.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The cells a selection change added and removed (either may be null).</summary>
	public class RangeRegionChangedEventArgs : EventArgs
	{
		public RangeRegionChangedEventArgs(RangeRegion addedRange, RangeRegion removedRange)
		{
			AddedRange = addedRange;
			RemovedRange = removedRange;
		}

		public RangeRegion AddedRange { get; private set; }
		public RangeRegion RemovedRange { get; private set; }
	}

	public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);

	/// <summary>A cell at a position of a grid: what models, views and controllers work on.</summary>
	public struct CellContext
	{
		private readonly GridVirtual grid;
		private readonly Position position;
		private readonly Cells.ICellVirtual cell;

		/// <summary>The cell the grid holds at the position.</summary>
		public CellContext(GridVirtual grid, Position position)
			: this(grid, position, grid.GetCell(position))
		{
		}

		public CellContext(GridVirtual grid, Position position, Cells.ICellVirtual cell)
		{
			this.grid = grid;
			this.position = position;
			this.cell = cell;
		}

		public GridVirtual Grid { get { return grid; } }
		public Position Position { get { return position; } }
		public Cells.ICellVirtual Cell { get { return cell; } }

		/// <summary>The cell's value, read from its value model (null without one).</summary>
		public object Value
		{
			get
			{
				if (cell == null || cell.Model.ValueModel == null)
					return null;
				return cell.Model.ValueModel.GetValue(this);
			}
		}

		/// <summary>The cells this cell covers: its spanned range in a Grid, else its position.</summary>
		public Range CellRange
		{
			get
			{
				var real = cell as Cells.ICell;
				if (real != null && real.Grid != null && real.Grid == grid)
					return real.Range;
				return new Range(position, position);
			}
		}

		public bool IsEditing()
		{
			return grid != null && grid.IsEditing(position);
		}

		internal string DisplayText
		{
			get
			{
				object value = Value;
				return value == null ? string.Empty : value.ToString();
			}
		}
	}
}
